/*
 * Runs a three-step wizard for creating or editing a data source: tag selection, then advanced
 * configuration, then a preview. The Next/Save button advances CURRENT_INDEX and the Back button
 * moves it down. When the user leaves the tag step, CreateEditMetadata checks how many tags carry
 * each property against the connector and data source type. If the checks pass, it builds the
 * request dictionary from the static CommonVariables state and stores it under
 * GlobalDictionary["metadata"]. Stepping past the preview calls SaveUpdateMetadata, which adds any
 * optional sections and sends the dictionary as JSON, with PUT when it carries an id and POST
 * otherwise. For the opc-da-new connector, a successful save also posts to a local endpoint and
 * restarts a Windows service through StopService and StartService.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.Runtime.InteropServices.ComTypes;
using System.ServiceProcess;
using System.Diagnostics;
using System.Net;

namespace BelmeTor
{
    public partial class DataSourceConfigurationForm : Form
    {
        /// <summary>
        /// A static initializer builds this once, when the class is first used, so a later change
        /// to CommonVariables.TARGETURL does not reach it. It ends in "/", so POST uses it as it is
        /// and PUT appends the id and another "/".
        /// </summary>
        public static string metadata_url = CommonVariables.TARGETURL + "metadata/";
        /// <summary>
        /// Holds the step area and the button bar. Hiding it after a save or a confirmed cancel is
        /// how the wizard ends; the form itself is not closed here.
        /// </summary>
        public Panel panelMaster;
        /// <summary>
        /// Labelled "Next" on the tag and advanced steps and "Save" on the preview. Its click
        /// handler both moves the wizard forward and triggers the save.
        /// </summary>
        public Button buttonSave;
        /// <summary>
        /// Shown as "Back". It starts hidden and is shown only on steps 2 and 3, so the tag step
        /// never offers a way back.
        /// </summary>
        public Button buttonReset;
        public Button buttonCancel;
        /// <summary>
        /// Hosts whichever step panel is current; each step's panel is added here once and then
        /// brought forward with CommonFunctions.ShowPanel.
        /// </summary>
        public Panel panel2;
        /// <summary>
        /// Step number: 1 is tags, 2 is advanced configuration, 3 is the preview, and a value past
        /// MAX_INDEX means the user pressed Save. For example, clicking on the preview moves 3 to
        /// 4, which falls into the default case of the click handler.
        /// </summary>
        public int CURRENT_INDEX = 1;
        public int MIN_INDEX = 1;
        /// <summary>
        /// The Next handler increments only while CURRENT_INDEX is at most this bound, so the index
        /// can reach MAX_INDEX + 1 (4), which is the value that triggers the save.
        /// </summary>
        public int MAX_INDEX = 3;
        /// <summary>
        /// Replaced by a new instance each time a request starts while bw is idle, and closed once
        /// the request completes.
        /// </summary>
        Spinner spinner = new Spinner();
        /// <summary>
        /// SaveUpdateMetadata reads its IsBusy state to decide whether to show a new spinner, and
        /// asks it to cancel after each request.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// The bottom bar that holds Cancel, Back and Next/Save.
        /// </summary>
        private Panel panel1;

        public DataSourceConfigurationForm()
        {
            InitializeComponent();
            // Must be set before SaveUpdateMetadata calls bw.CancelAsync, which throws
            // InvalidOperationException on a worker that does not support cancellation.
            bw.WorkerSupportsCancellation = true;
            // Stores a back-reference to this form on the step host panel, so code that only holds
            // the panel can reach the wizard.
            panel2.Tag = this;
        }

        /// <summary>
        /// Restarts the wizard at the tag step. It resets CURRENT_INDEX to 1, unlike
        /// GoToEditDatasourceDetails, which shows the same panel but leaves the index as it is.
        /// </summary>
        public void InitializePanel()
        {
            CURRENT_INDEX = 1;
            TagsConfigurationForm tagsConfiguration = new TagsConfigurationForm();
            // The Contains check keeps the tag panel from being added to panel2 a second time when
            // the wizard is reopened.
            if (!panel2.Controls.Contains(tagsConfiguration.panelTagConfigMaster))
                panel2.Controls.Add(tagsConfiguration.panelTagConfigMaster);
            // The tag screen is initialized after its panel is in panel2 and before it is brought
            // forward.
            tagsConfiguration.InitializeTagsHomeScreen();
            CommonFunctions.ShowPanel(tagsConfiguration.panelTagConfigMaster, panel2);
        }

        /// <summary>
        /// Works in two phases. First it validates the selected tags and shows one warning per
        /// failed rule; on any failure it returns false and builds nothing. Otherwise it assembles
        /// the metadata request, stores it in GlobalDictionary["metadata"] and returns true.
        /// </summary>
        private bool CreateEditMetadata()
        {
            // Becomes the whole metadata request; SaveUpdateMetadata later reads back this same
            // object from GlobalDictionary.
            Dictionary<string,object> params_global_dict = new Dictionary<string, object>();
            
            // One counter per property value a tag can carry. The comparisons below are exact and
            // case-sensitive, so "Sort" would not count as "sort".
            Int32 sort_col_count = 0;
            Int32 batch_col_count = 0;
            Int32 stime_col_count = 0;
            Int32 etime_col_count = 0;
            Int32 sub1_col_count = 0;
            Int32 sub2_col_count = 0;
            Int32 sub3_col_count = 0;
            Int32 sub4_col_count = 0;
            Int32 sub5_col_count = 0;
            // Every tag row must carry a "property" entry, because the indexer throws
            // KeyNotFoundException when the key is absent.
            foreach (KeyValuePair<string, Dictionary<string,string>> item in CommonVariables.SELECTED_TAGS)
            {
                if(item.Value["property"].Equals("sort")) sort_col_count ++;
                if (item.Value["property"].Equals("batch")) batch_col_count++;
                if (item.Value["property"].Equals("start time")) stime_col_count++;
                if (item.Value["property"].Equals("end time")) etime_col_count++;
                if (item.Value["property"].Equals("sub1")) sub1_col_count++;
                if (item.Value["property"].Equals("sub2")) sub2_col_count++;
                if (item.Value["property"].Equals("sub3")) sub3_col_count++;
                if (item.Value["property"].Equals("sub4")) sub4_col_count++;
                if (item.Value["property"].Equals("sub5")) sub5_col_count++;
            }
            // Starts as true and only turns false. Each failed rule outside the batch chain shows
            // its own warning, so several problems can be reported in one pass.
            Boolean result = true;
            // Connector types in SORT_COLUMN_REQUIRED_CONNECTORS are matched lower-cased. For them
            // a sort column is required, unless the connection's parent_name is "CCP", which
            // requires a start time column and an end time column instead.
            if (CommonVariables.SORT_COLUMN_REQUIRED_CONNECTORS.Contains(CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower()))
            {
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("parent_name"))
                {
                    // For example, a "CCP" parent with a start time tag but no end time tag sets
                    // result to false and shows only the end time warning.
                    if (CommonVariables.SELECTED_CONNECTION_OBJ["parent_name"].ToString() != "CCP")
                    {
                        if (sort_col_count == 0)
                        {
                            result = false;
                            MessageBox.Show("There must be atleast one sort column present in list.", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        if (stime_col_count == 0)
                        {
                            result = false;
                            MessageBox.Show("There must be atleast one start time property column present in list.", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (etime_col_count == 0)
                        {
                            result = false;
                            MessageBox.Show("There must be atleast one end time property column present in list.", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    // A connection object with no parent_name entry is held to the same
                    // sort-column rule as a non-"CCP" parent.
                    if (sort_col_count == 0)
                    {
                        result = false;
                        MessageBox.Show("There must be atleast one sort column present in list.", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            // Export connectors must have a non-empty CommonVariables.TOPIC_NAME, which the
            // mongodb-mqtt branch below also sends as "topic".
            if (CommonVariables.EXPORT_CONNECTOR_LIST.Contains(CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower()))
            {
                if(CommonVariables.TOPIC_NAME == "")
                {
                    result = false;
                    MessageBox.Show("Please add topic name.", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }    
            }
            // More than one sort column is rejected for every connector type, including those that
            // don't require one.
            if(sort_col_count > 1)
            {
                    result = false;
                    MessageBox.Show("There are "+ sort_col_count.ToString() + " sort columns in list, that must be only one", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Batch data sources need exactly one batch column and at most one column for each of
            // sub1 to sub5. The else-if chain reports only the first problem: two batch columns
            // and two sub1 columns show only the batch warning.
            if (CommonVariables.DATASOURCE_TYPE.ToLower().Equals("batch"))
            {
                if (batch_col_count == 0)
                {
                    result = false;
                    MessageBox.Show("There must be atleast one batch column present in list.", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if(batch_col_count > 1)
                {
                    result = false;
                    MessageBox.Show("There are " + batch_col_count.ToString() + " batch columns in list, that must be only one", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (sub1_col_count > 1)
                {
                    result = false;
                    MessageBox.Show("There are " + sub1_col_count.ToString() + " sub-batch columns of property sub1 are present in list, that must be only one", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (sub2_col_count > 1)
                {
                    result = false;
                    MessageBox.Show("There are " + sub2_col_count.ToString() + " sub-batch columns of property sub2 are present in list, that must be only one", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (sub3_col_count > 1)
                {
                    result = false;
                    MessageBox.Show("There are " + sub3_col_count.ToString() + " sub-batch columns of property sub3 are present in list, that must be only one", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (sub4_col_count > 1)
                {
                    result = false;
                    MessageBox.Show("There are " + sub4_col_count.ToString() + " sub-batch columns of property sub4 are present in list, that must be only one", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (sub5_col_count > 1)
                {
                    result = false;
                    MessageBox.Show("There are " + sub5_col_count.ToString() + " sub-batch columns of property sub5 are present in list, that must be only one", Common.BRAND_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            // Returning here leaves any earlier GlobalDictionary["metadata"] untouched, and the
            // caller keeps the user on the tag step.
            if (!result)
                return result;

            List<Dictionary<string, object>> column_list = new List<Dictionary<string, object>>();

            // For opc-da-new, every entry of the connection object is copied in as a string first,
            // so the fixed keys set below overwrite any entry with the same name. Each value must
            // be non-null for ToString to succeed.
            if(CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("opc-da-new"))
            {
                foreach (KeyValuePair<string, object> pair in CommonVariables.SELECTED_CONNECTION_OBJ)
                {
                    params_global_dict[pair.Key] = pair.Value.ToString();
                }
            }

            // Builds one column entry per selected tag. name, type, property and format must be
            // present in each row. nature and mode are optional and fall back to the defaults; the
            // Next handler has already turned their empty values into defaults.
            foreach (KeyValuePair<string, Dictionary<string, string>> item in CommonVariables.SELECTED_TAGS)
            {
                Dictionary<string, object> current_col_dict = new Dictionary<string, object>();
                Console.WriteLine("PPPPPPPPPPPPPPPPPPPPPPPPPPP " + item.Value["name"]);
                current_col_dict["name"] = item.Value["name"];
                current_col_dict["type"] = item.Value["type"];
                current_col_dict["property"] = item.Value["property"];
                current_col_dict["format"] = item.Value["format"];

                // The default is written first and then replaced only when the row has its own
                // "nature" key; mode below follows the same pattern.
                current_col_dict["nature"] = CommonVariables.DEFAULT_NATURE;
                if(item.Value.ContainsKey("nature"))
                    current_col_dict["nature"] = item.Value["nature"];
                current_col_dict["mode"] = CommonVariables.DEFAULT_MODE;
                if (item.Value.ContainsKey("mode"))
                    current_col_dict["mode"] = item.Value["mode"];



                column_list.Add(current_col_dict);
            }

            // An edit sends OperationType UPDATE with the id taken from EditGlobalDictionary. That
            // "id" key is what makes SaveUpdateMetadata choose PUT instead of POST.
            if (CommonVariables.IS_EDIT_OPERATION)
            {
                params_global_dict["OperationType"] = "UPDATE";
                params_global_dict["id"] = CommonVariables.EditGlobalDictionary["id"].ToString();
            }
            else
            {
                params_global_dict["OperationType"] = "NEW";
            }
            // The ISO flag is added only when it is true, so a non-compliant source sends no
            // is_iso_compliant key at all.
            if (CommonVariables.IS_ISO_COMPLIANT)
                params_global_dict["is_iso_compliant"] = CommonVariables.IS_ISO_COMPLIANT;

            // table, db_table and dbname all start as the data source name. Several connector
            // branches below overwrite db_table or dbname with their own values.
            params_global_dict["table"] = CommonVariables.DATASOURCE_NAME;
            params_global_dict["db_table"] = CommonVariables.DATASOURCE_NAME;
            params_global_dict["dbname"] = CommonVariables.DATASOURCE_NAME;
            params_global_dict["type"] = CommonVariables.DATASOURCE_TYPE;

            // An OPC-DA-NEW connector (as added, or lower-cased as loaded for an edit) gets the
            // "-opc-" infix. For example, type "batch" and name "line1" give "batch-opc-line1" here,
            // and "batch-line1" otherwise.
            if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToUpper().Equals("OPC-DA-NEW"))
                params_global_dict["collection"] = CommonVariables.DATASOURCE_TYPE+"-opc-"+ CommonVariables.DATASOURCE_NAME;
            else
                params_global_dict["collection"] = CommonVariables.DATASOURCE_TYPE + "-" + CommonVariables.DATASOURCE_NAME;

            // connection_name and dstype carry the connector name and type exactly as stored,
            // without the lower-casing used in the comparisons.
            params_global_dict["connection_name"] = CommonVariables.SELETCED_CONNECTOR_NAME;
            params_global_dict["dstype"] = CommonVariables.SELETCED_CONNECTOR_TYPE;

            // The branches compare the lower-cased connector type, so at most one of them runs. A
            // type matching none of them sends only the common keys set above.
            if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("modbus"))
            {
                params_global_dict["slave_id"] = CommonVariables.MODBUS_SLAVE_ID;
                params_global_dict["device_name"] = CommonVariables.MODBUS_DEVICE_NAME;
                params_global_dict["device_type"] = CommonVariables.MODBUS_DEVICE_TYPE;
                // A Modbus connection whose source is "device_management" updates the shared
                // MODBUS_CONNECTOR_TYPE; nothing in this method adds that value to the request.
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("source"))
                {
                    if (CommonVariables.SELECTED_CONNECTION_OBJ["source"].ToString() == "device_management")
                    {
                        CommonVariables.MODBUS_CONNECTOR_TYPE = "device_management";
                    }
                }
            }
            else if(CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("opc-da-new"))
            {
                // opc-da-new always gets client_ip "localhost", on top of the connection entries
                // copied in earlier.
                params_global_dict["client_ip"] = "localhost";
            }
            else if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("sql"))
            {
                params_global_dict["server_path"] = CommonVariables.SQL_SERVER_PATH;
                // The time, tag and value column names are sent together, and only when a time
                // column has been chosen.
                if (CommonVariables.TIME_COLUMN != "")
                {
                    params_global_dict["time_column"] = CommonVariables.TIME_COLUMN;
                    params_global_dict["tag_column"] = CommonVariables.TAG_COLUMN;
                    params_global_dict["value_column"] = CommonVariables.VALUE_COLUMN;
                }
                // Credentials are sent only when a user name is set; an empty user name leaves
                // both username and password out.
                if (CommonVariables.SQL_USERNAME != "")
                {
                    params_global_dict["username"] = CommonVariables.SQL_USERNAME;
                    params_global_dict["password"] = CommonVariables.SQL_PASSWORD;
                }
                // A recalculation period of 0 means none is set, and the key is left out.
                if (CommonVariables.RECALCULATION_PERIOD != 0)
                {
                    params_global_dict["recalculation_Period"] = CommonVariables.RECALCULATION_PERIOD;
                }
                // utc is written on every SQL save, as true when the flag is set and as false
                // otherwise.
                if (CommonVariables.UTC_TIME)
                {
                    params_global_dict["utc"] = CommonVariables.UTC_TIME;
                }
                else
                {
                    params_global_dict["utc"] = false;
                }

                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("parent_name"))
                {
                    params_global_dict["connector_parent"] = CommonVariables.SELECTED_CONNECTION_OBJ["parent_name"].ToString();
                }
                // For SQL, the chosen database and table replace the name-based dbname and
                // db_table set earlier.
                params_global_dict["database"] = CommonVariables.DB_NAME;
                params_global_dict["db_table"] = CommonVariables.SELECTED_TABLE_NAME;
                params_global_dict["start_ep"] = CommonVariables.START_EP;

                // sync_updates is sent only when NEW_TAG_LIST has entries. It carries the tag list
                // when IS_NEW_TAG_ADDED is set, and new_tag reflects UPDATED_TAG. For example, two
                // new tags with UPDATED_TAG false give new_tag false.
                if(CommonVariables.NEW_TAG_LIST.Count > 0)
                {
                    if (!params_global_dict.ContainsKey("sync_updates"))
                    {
                        params_global_dict["sync_updates"] = new Dictionary<string, object>();
                    }
                    if (CommonVariables.IS_NEW_TAG_ADDED)
                    {
                        ((Dictionary<string, object>)params_global_dict["sync_updates"])["tags"] = CommonVariables.NEW_TAG_LIST;
                    }
                    if (CommonVariables.UPDATED_TAG && CommonVariables.NEW_TAG_LIST.Count > 0)
                    {
                        ((Dictionary<string, object>)params_global_dict["sync_updates"])["new_tag"] = true;
                    }
                    else
                    {
                        ((Dictionary<string, object>)params_global_dict["sync_updates"])["new_tag"] = false;
                    }
                }
            }
            else if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("vtscada_rest"))
            {
                // vtscada_rest takes its table, start point, aggregation, database and path from
                // the shared state.
                params_global_dict["db_table"] = CommonVariables.SELECTED_TABLE_NAME;
                params_global_dict["start_ep"] = CommonVariables.START_EP;
                params_global_dict["tpp_aggr"] = CommonVariables.TPP_AGGR;
                params_global_dict["dbname"] = CommonVariables.DB_NAME;
                params_global_dict["path"] = CommonVariables.PATH;
            }
            else if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("excel"))
            {
                // EXCEL_FILE_INFO must hold file_path, db_table, rows and tolerance. The file path
                // is also sent as dbname and path.
                params_global_dict["file_path"] = CommonVariables.EXCEL_FILE_INFO["file_path"];
                params_global_dict["db_table"] = CommonVariables.EXCEL_FILE_INFO["db_table"];
                params_global_dict["rows"] = CommonVariables.EXCEL_FILE_INFO["rows"];
                params_global_dict["dbname"] = CommonVariables.EXCEL_FILE_INFO["file_path"];
                params_global_dict["path"] = CommonVariables.EXCEL_FILE_INFO["file_path"];
                params_global_dict["tolerance"] = CommonVariables.EXCEL_FILE_INFO["tolerance"];

                // is_pivot is read through bool.Parse on its string form, so "True" or "false" is
                // accepted in any casing and other text throws FormatException. Only a true value
                // adds the time, tag and value column names; otherwise is_pivot is sent as false.
                if (CommonVariables.EXCEL_FILE_INFO.ContainsKey("is_pivot") && bool.Parse(CommonVariables.EXCEL_FILE_INFO["is_pivot"].ToString()))
                {
                    params_global_dict["is_pivot"] = CommonVariables.EXCEL_FILE_INFO["is_pivot"];
                    params_global_dict["time_column"] = CommonVariables.EXCEL_FILE_INFO["time_column"];
                    params_global_dict["tag_column"] = CommonVariables.EXCEL_FILE_INFO["tag_column"];
                    params_global_dict["value_column"] = CommonVariables.EXCEL_FILE_INFO["value_column"];
                }
                else
                {
                    params_global_dict["is_pivot"] = false;
                }
            }
            else if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("csv"))
            {
                // CSV_FILE_INFO must hold server_path, db_table and delimiter. server_path is
                // reused as dbname and path, and is_pivot is handled the same way as for Excel.
                params_global_dict["server_path"] = CommonVariables.CSV_FILE_INFO["server_path"];
                params_global_dict["db_table"] = CommonVariables.CSV_FILE_INFO["db_table"];
                params_global_dict["delimiter"] = CommonVariables.CSV_FILE_INFO["delimiter"];
                params_global_dict["dbname"] = CommonVariables.CSV_FILE_INFO["server_path"];
                params_global_dict["path"] = CommonVariables.CSV_FILE_INFO["server_path"];
                if (CommonVariables.CSV_FILE_INFO.ContainsKey("is_pivot") && bool.Parse(CommonVariables.CSV_FILE_INFO["is_pivot"].ToString()))
                {
                    params_global_dict["is_pivot"] = CommonVariables.CSV_FILE_INFO["is_pivot"];
                    params_global_dict["time_column"] = CommonVariables.CSV_FILE_INFO["time_column"];
                    params_global_dict["tag_column"] = CommonVariables.CSV_FILE_INFO["tag_column"];
                    params_global_dict["value_column"] = CommonVariables.CSV_FILE_INFO["value_column"];
                }
                else
                {
                    params_global_dict["is_pivot"] = false;
                }
            }
            else if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("tia-rdb"))
            {
                // For tia-rdb, the stored server_path is sent under the key "path", next to its
                // own dbname and tolerance.
                params_global_dict["path"] = CommonVariables.TIA_RDB_INFO["server_path"];
                params_global_dict["db_table"] = CommonVariables.TIA_RDB_INFO["db_table"];
                params_global_dict["dbname"] = CommonVariables.TIA_RDB_INFO["dbname"];
                params_global_dict["tolerance"] = CommonVariables.TIA_RDB_INFO["tolerance"];

                if (CommonVariables.TIA_RDB_INFO.ContainsKey("is_pivot") && bool.Parse(CommonVariables.TIA_RDB_INFO["is_pivot"].ToString()))
                    {
                    params_global_dict["is_pivot"] = CommonVariables.TIA_RDB_INFO["is_pivot"];
                    params_global_dict["time_column"] = CommonVariables.TIA_RDB_INFO["time_column"];
                    params_global_dict["tag_column"] = CommonVariables.TIA_RDB_INFO["tag_column"];
                    params_global_dict["value_column"] = CommonVariables.TIA_RDB_INFO["value_column"];
                }
                else
                {
                    params_global_dict["is_pivot"] = false;
                }
            }
            else if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("mqtt"))
            {
                
                // The topic list is optional. TLS material is sent only when the "tls" entry is a
                // boxed bool that is true, and then cert, ca and key must all be present.
                if (CommonVariables.MQTT_INFO.ContainsKey("TOPIC_LIST"))
                {
                    params_global_dict["topic_list"] = CommonVariables.MQTT_INFO["TOPIC_LIST"];
                }
                if(CommonVariables.MQTT_INFO.ContainsKey("tls") && (bool)CommonVariables.MQTT_INFO["tls"])
                {
                    params_global_dict["tls"] = CommonVariables.MQTT_INFO["tls"];
                    params_global_dict["cert"] = CommonVariables.MQTT_INFO["cert"];
                    params_global_dict["ca"] = CommonVariables.MQTT_INFO["ca"];
                    params_global_dict["key"] = CommonVariables.MQTT_INFO["key"];
                }
                // Host, port and timeout are copied as strings when present. A missing username or
                // password is sent as an empty string rather than left out.
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("host"))
                    params_global_dict["host"] = CommonVariables.SELECTED_CONNECTION_OBJ["host"].ToString();
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("port"))
                    params_global_dict["port"] = CommonVariables.SELECTED_CONNECTION_OBJ["port"].ToString();
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("timeout"))
                    params_global_dict["timeout"] = CommonVariables.SELECTED_CONNECTION_OBJ["timeout"].ToString();
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("username"))
                    params_global_dict["username"] = CommonVariables.SELECTED_CONNECTION_OBJ["username"].ToString();
                else
                    params_global_dict["username"] = "";
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("password"))
                    params_global_dict["password"] = CommonVariables.SELECTED_CONNECTION_OBJ["password"].ToString();
                else
                    params_global_dict["password"] = "";
            }
            else if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("wincc-sql"))
            {
                params_global_dict["dbname"] = CommonVariables.DB_NAME;
                params_global_dict["db_table"] = CommonVariables.SELECTED_TABLE_NAME;
                // wincc-sql requires a "connectorname" entry in the connection object, because the
                // indexer throws when it is missing.
                params_global_dict["connectorname"] = CommonVariables.SELECTED_CONNECTION_OBJ["connectorname"].ToString();
                params_global_dict["server_path"] = CommonVariables.SQL_SERVER_PATH;
                if (CommonVariables.SQL_USERNAME != "")
                {
                    params_global_dict["username"] = CommonVariables.SQL_USERNAME;
                    params_global_dict["password"] = CommonVariables.SQL_PASSWORD;
                }
            }
            else if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("mongodb-mqtt"))
            {
                // mongodb-mqtt sends the validated topic name and takes dbname from the
                // connection's "name". source_id is added only when MONGODB_MQTT_INFO has an "id".
                params_global_dict["topic"] = CommonVariables.TOPIC_NAME;
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("name"))
                    params_global_dict["dbname"] = CommonVariables.SELECTED_CONNECTION_OBJ["name"].ToString();
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("host"))
                    params_global_dict["host"] = CommonVariables.SELECTED_CONNECTION_OBJ["host"].ToString();
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("port"))
                    params_global_dict["port"] = CommonVariables.SELECTED_CONNECTION_OBJ["port"].ToString();
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("timeout"))
                    params_global_dict["timeout"] = CommonVariables.SELECTED_CONNECTION_OBJ["timeout"].ToString();
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("username"))
                    params_global_dict["username"] = CommonVariables.SELECTED_CONNECTION_OBJ["username"].ToString();
                else
                    params_global_dict["username"] = "";
                if (CommonVariables.SELECTED_CONNECTION_OBJ.ContainsKey("password"))
                    params_global_dict["password"] = CommonVariables.SELECTED_CONNECTION_OBJ["password"].ToString();
                else
                    params_global_dict["password"] = "";
                if (CommonVariables.MONGODB_MQTT_INFO.ContainsKey("id"))
                    params_global_dict["source_id"] = CommonVariables.MONGODB_MQTT_INFO["id"].ToString();
            }

            // The column list is attached after the connector-specific keys, so a connector entry
            // named "columns" cannot survive.
            params_global_dict["columns"] = column_list;

            // A batch end condition is sent only for batch sources with the feature enabled. An
            // "interval" type (any casing, e.g. "Interval") sends Interval_count; any other type
            // sends the column filters.
            if (CommonVariables.DATASOURCE_TYPE.ToLower().Equals("batch") && CommonVariables.IS_BATCH_END_CONDITIONS)
            {
                Dictionary<string, object> batch_end_condition = new Dictionary<string, object>();
                batch_end_condition["condition_type"] = CommonVariables.BATCH_END_CONDITION_TYPE;
                if (CommonVariables.BATCH_END_CONDITION_TYPE.ToLower().Equals("interval"))
                {
                    batch_end_condition["Interval_count"] = CommonVariables.BATCH_END_COND_INTERVAL_COUNT;
                    params_global_dict["batch_end_condition"] = batch_end_condition;
                }
                else
                {
                    batch_end_condition["column_filters"] = CommonVariables.BATCH_END_COND_FILTER;
                    params_global_dict["batch_end_condition"] = batch_end_condition;
                }
            }
            else
            {
                if (params_global_dict.ContainsKey("batch_end_condition"))
                    params_global_dict.Remove("batch_end_condition");
            }
            if (CommonVariables.GlobalDictionary.ContainsKey("metadata"))
                CommonVariables.GlobalDictionary.Remove("metadata");
            // This stored dictionary is what SaveUpdateMetadata reads, so the save depends on this
            // method having succeeded at least once.
            CommonVariables.GlobalDictionary["metadata"] = params_global_dict;
            return result;
        }

        /// <summary>
        /// Sends the metadata built by CreateEditMetadata. Everything before the try block,
        /// including reading GlobalDictionary["metadata"], is outside the catch below, so a failure
        /// there reaches the caller instead of the generic error message.
        /// </summary>
        public async Task SaveUpdateMetadata()
        {
            HttpClient httpClient = CommonFunctions.GetHTTPAuthClient();

            // This is the same dictionary object stored in GlobalDictionary, so the keys added
            // below also change the stored metadata.
            Dictionary<string, object> metadata_request = (Dictionary<string, object>)(
            CommonVariables.GlobalDictionary["metadata"]);

            // The analytics, namespace, writeback and evacuation sections are copied in only when
            // earlier steps have stored them.
            if (CommonVariables.GlobalDictionary.ContainsKey("analytics"))
                metadata_request["analytics"] = CommonVariables.GlobalDictionary["analytics"];
            if (CommonVariables.GlobalDictionary.ContainsKey("namespace"))
                metadata_request["namespace"] = CommonVariables.GlobalDictionary["namespace"];
            if (CommonVariables.GlobalDictionary.ContainsKey("writeback"))
                metadata_request["writeback"] = CommonVariables.GlobalDictionary["writeback"];
            if (CommonVariables.GlobalDictionary.ContainsKey("evacuation"))
                metadata_request["evacuation"] = CommonVariables.GlobalDictionary["evacuation"];
            // bypass_session is sent as true on every create and update.
            metadata_request["bypass_session"] = true;

            if (metadata_request.ContainsKey("sync_updates"))
            {
                Dictionary<string, object> syncUpdates = (Dictionary<string, object>)metadata_request["sync_updates"];
            }

            // The body is serialized once, before the PUT or POST choice, so both requests carry
            // exactly the same JSON.
            string content = JsonConvert.SerializeObject(metadata_request);
            try
            {
                // An "id" key exists only for edits, because CreateEditMetadata adds it only then,
                // so its presence selects an update by PUT.
                if (metadata_request.ContainsKey("id"))
                {
                    // A new spinner and the wait cursor are shown only while bw is idle.
                    if (!bw.IsBusy)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        spinner = new Spinner();
                        spinner.Show();
                    }
                    // metadata_url already ends in "/", so the id follows it directly.
                    HttpResponseMessage response = await httpClient.PutAsync($"{metadata_url}{metadata_request["id"]}/", new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                    // The response body is read and parsed whatever the status code. The later
                    // JObject cast expects a JSON object; any other body throws and ends in the
                    // generic error message.
                    string responseString = await response.Content.ReadAsStringAsync();
                    dynamic output = JsonConvert.DeserializeObject(responseString);
                    if (response.IsSuccessStatusCode)
                    {
                        // After a successful opc-da-new update, an empty JSON object is posted to
                        // the local SaveConfiguration endpoint on Common.opc_da_new_port_number.
                        // Any failure of that call just yields false.
                        if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("opc-da-new"))
                        {
                            bool result = false;
                            using (WebClient webClient = new WebClient())
                            {
                                webClient.Headers["Content-type"] = "application/json";
                                try
                                {
                                    result = Convert.ToBoolean(Encoding.ASCII.GetString(webClient.UploadData("http://localhost:" + Common.opc_da_new_port_number + "/EvdeMexService/SaveConfiguration", "POST", Encoding.UTF8.GetBytes("{}"))));
                                }
                                catch
                                {
                                    result = false;
                                }
                            }
                            // The service restart runs whether or not the local call succeeded. It
                            // is synchronous, and StopService sleeps and waits, so this await
                            // continuation is held until the restart finishes.
                            restart_new_Service();
                        }
                    }
                    // Cursor reset and spinner close run through Invoke on the form's thread. If
                    // Invoke throws, the catch performs the same cleanup directly.
                    try
                    {
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            Cursor.Current = Cursors.Default;
                            if (!spinner.IsDisposed)
                            {
                                spinner.Close();
                            }
                        }));
                    }catch (Exception E)
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed) spinner.Close();
                    }
                    // Relies on WorkerSupportsCancellation having been set in the constructor.
                    bw.CancelAsync();
                    // When the server reports dependent components, a warning lists each key with
                    // its values joined by ", ", e.g. x: a, b. Each value must be a JSON array.
                    // This warning is shown instead of the success message, and it is checked
                    // before the status code.
                    if (((JObject)output).ContainsKey("dependent_components"))
                    {
                        JObject dependentComponents = output.dependent_components;
                        StringBuilder message = new StringBuilder("The data source is updated. Please note it has following dependancies:\n");

                        foreach (KeyValuePair<string, JToken> item in dependentComponents)
                        {
                            var values = (JArray)item.Value;
                            message.AppendLine($"{item.Key}: {string.Join(", ", values)}");
                        }
                        MessageBox.Show(message.ToString(),"Dependency Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (response.IsSuccessStatusCode)
                    {
                        CommonFunctions.DisplayMessage("", "Update_Datasource", "Update_Datasource", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Create path: the same spinner rule applies, and the request is a POST to the
                    // bare metadata URL.
                    if (!bw.IsBusy)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        spinner = new Spinner();
                        spinner.Show();
                    }
                    HttpResponseMessage response = await httpClient.PostAsync(metadata_url, new StringContent(content, System.Text.Encoding.UTF8, "application/json"));
                    string responseString = await response.Content.ReadAsStringAsync();
                    // The opc-da-new follow-up runs only on success. Its own try closes the
                    // spinner if the local call or the restart throws, so the outer catch is not
                    // reached from there.
                    if (response.IsSuccessStatusCode)
                    {
                        try
                        {
                            if (CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower().Equals("opc-da-new"))
                            {
                                bool result = false;
                                using (WebClient webClient = new WebClient())
                                {
                                    webClient.Headers["Content-type"] = "application/json";
                                    try
                                    {
                                        result = Convert.ToBoolean(Encoding.ASCII.GetString(webClient.UploadData("http://localhost:" + Common.opc_da_new_port_number + "/EvdeMexService/SaveConfiguration", "POST", Encoding.UTF8.GetBytes("{}"))));
                                    }
                                    catch
                                    {
                                        result = false;
                                    }
                                }
                                restart_new_Service();
                            }
                        }
                        catch (Exception E)
                        {
                            Cursor.Current = Cursors.Default;
                            if (!spinner.IsDisposed) spinner.Close();
                        }
                    }
                    // Same cleanup as in the update path: close the spinner and reset the cursor
                    // on the form's thread, falling back to doing it directly.
                    try
                    {
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            Cursor.Current = Cursors.Default;
                            if (!spinner.IsDisposed)
                            {
                                spinner.Close();
                            }
                        }));
                    }
                    catch (Exception E)
                    {
                        Cursor.Current = Cursors.Default;
                        if (!spinner.IsDisposed) spinner.Close();
                    }
                    bw.CancelAsync();
                    // A successful create shows the stored "Save_Datasource" message. On an error
                    // status, the raw response body is shown as it is.
                    if (response.IsSuccessStatusCode)
                    {
                        CommonFunctions.DisplayMessage("", "Save_Datasource", "Save_Datasource", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(responseString);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try (network, JSON or cast) ends here with one generic
                // message; the details are not shown.
                MessageBox.Show("Error has been occurred while saving the data source");
            }
            // Runs after the try/catch, so the shared wizard state is reinitialized whether the
            // request succeeded, returned an error status or threw inside the try.
            CommonFunctions.ReinitializeVariables();
        }

        /// <summary>
        /// Handles Next and Save. It increments CURRENT_INDEX, runs the case for the new step, and
        /// rolls the index back when a step refuses to advance. Each click creates new step
        /// objects, so every step panel is rebuilt from the shared CommonVariables state.
        /// </summary>
        private async void buttonSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            TagsConfigurationForm tagsConfiguration = new TagsConfigurationForm();
            AdvancedConfiguration advConfigForm = new AdvancedConfiguration();
            Preview preview = new Preview();
            Boolean CloseForm = false;
            // For example, 1 becomes 2 when the user leaves the tag step, and 3 becomes 4 on the
            // preview, which is the default case and triggers the save.
            if (CURRENT_INDEX <= MAX_INDEX)
                CURRENT_INDEX++;
            switch (CURRENT_INDEX)
            {
                case 1:
                    buttonReset.Visible = false;
                    buttonSave.Text = "Next";
                    if (!panel2.Controls.Contains(tagsConfiguration.panelTagConfigMaster))
                        panel2.Controls.Add(tagsConfiguration.panelTagConfigMaster);
                    this.Refresh();
                    tagsConfiguration.InitializeTagsHomeScreen();
                    CommonFunctions.ShowPanel(tagsConfiguration.panelTagConfigMaster, panel2);
                    break;
                // Entered when the user leaves the tag step. The tag list must be non-empty and
                // pass CreateEditMetadata before the wizard moves on.
                case 2:
                    // Don't proceed further if the tag list is empty
                    if (CommonVariables.SELECTED_TAGS.Keys.Count == 0)
                    {
                        // The decrement keeps the wizard on step 1, so the next click tries step 2
                        // again.
                        CURRENT_INDEX--;
                        MessageBox.Show("Please add at least one tag to proceed further.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        foreach (var outerPair in CommonVariables.SELECTED_TAGS)
                        {
                            Console.WriteLine("Key: " + outerPair.Key);
                            foreach (var innerPair in outerPair.Value)
                            {
                                Console.WriteLine("\tInner Key: " + innerPair.Key + ", Value: " + innerPair.Value);
                            }
                        }

                        // Assign default values to newly added tags, if not assigned already
                        Dictionary<string, string> defaultValues = new Dictionary<string, string>
                        {
                            { "type", CommonVariables.DEFAULT_DATATYPE },
                            { "property", CommonVariables.DEFAULT_PROPERTY },
                            { "format", CommonVariables.DEFAULT_FORMAT },
                            { "nature", CommonVariables.DEFAULT_NATURE },
                            { "mode", CommonVariables.DEFAULT_MODE }
                        };

                        // Iterate over SELECTED_TAGS and update values
                        foreach (var rowDict in CommonVariables.SELECTED_TAGS)
                        {
                            // Only keys a row already has with a null or empty value are filled
                            // in; a missing key is not added. For example, a row with type "" gets
                            // DEFAULT_DATATYPE, while a row without "mode" keeps no mode until
                            // CreateEditMetadata falls back to DEFAULT_MODE.
                            foreach (var key in defaultValues.Keys)
                            {
                                if (rowDict.Value.ContainsKey(key) && string.IsNullOrEmpty(rowDict.Value[key]))
                                {
                                    rowDict.Value[key] = defaultValues[key];
                                }
                            }
                        }

                        // Proceed further only after the new tag is added properly
                        if (CreateEditMetadata())
                        {
                            // Connector types listed in invalidConnectorTypesForAdvConfig skip
                            // advanced configuration. The extra increment jumps to step 3 and the
                            // preview is shown at once; the Back handler undoes this jump.
                            if (CommonVariables.invalidConnectorTypesForAdvConfig.Contains(CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower()))
                            {
                                CURRENT_INDEX++;
                                buttonReset.Visible = true;
                                // The preview is rendered before its panel is added and shown.
                                preview.RenderPreview();
                                buttonSave.Text = "Save";
                                if (!panel2.Controls.Contains(preview.panelPreview))
                                    panel2.Controls.Add(preview.panelPreview);
                                CommonFunctions.ShowPanel(preview.panelPreview, panel2);
                            }
                            else
                            {
                                // Other connector types go to the advanced configuration step. Its
                                // controls are initialized after its panel has been brought
                                // forward.
                                buttonReset.Visible = true;
                                buttonSave.Text = "Next";
                                if (!panel2.Controls.Contains(advConfigForm.panelMaster))
                                    panel2.Controls.Add(advConfigForm.panelMaster);
                                CommonFunctions.ShowPanel(advConfigForm.panelMaster, panel2);
                                advConfigForm.InitializeControls();
                            }
                        }
                        else
                        {
                            // Validation failed and the warnings have already been shown, so the
                            // index goes back to the tag step.
                            CURRENT_INDEX--;
                        }
                    }
                    break;
                case 3:
                    // If no earlier step stored an analytics section, the default one is added, so
                    // the preview and the saved request both include analytics.
                    if(!CommonVariables.GlobalDictionary.ContainsKey("analytics"))
                    {
                        CommonVariables.GlobalDictionary["analytics"] = CommonFunctions.GetDefaultAnalyticsConfig();
                    }
                    buttonReset.Visible = true;
                    preview.RenderPreview();
                    buttonSave.Text = "Save";
                    if (!panel2.Controls.Contains(preview.panelPreview))
                        panel2.Controls.Add(preview.panelPreview);
                    CommonFunctions.ShowPanel(preview.panelPreview, panel2);
                    break;
                // Any index past the preview means Save was pressed.
                default:
                    CloseForm = true;
                    break;
            }
            // Save stays disabled while the request is awaited, so a second click cannot send a
            // second request. The finally re-enables it even when SaveUpdateMetadata throws.
            if (CloseForm)
            {
                buttonSave.Enabled = false;
                try
                {
                    await SaveUpdateMetadata();
                    tagsConfiguration = new TagsConfigurationForm();
                    advConfigForm = new AdvancedConfiguration();
                    preview = new Preview();
                    // The wizard panel is hidden and ACTION_COMPLETED is set in the same order as
                    // the confirmed-cancel path.
                    panelMaster.Hide();
                    CommonVariables.ACTION_COMPLETED = true;
                }finally
                {
                    buttonSave.Enabled = true;
                }
            }
            // Resets the cursor set at the start of the handler, on every path including the save.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the tag step for an edit with Back hidden and the button labelled Next. Unlike
        /// InitializePanel, it leaves CURRENT_INDEX as it is.
        /// </summary>
        public void GoToEditDatasourceDetails()
        {
            buttonReset.Visible = false;
            buttonSave.Text = "Next";
            TagsConfigurationForm tagsConfiguration = new TagsConfigurationForm();
            if (!panel2.Controls.Contains(tagsConfiguration.panelTagConfigMaster))
                panel2.Controls.Add(tagsConfiguration.panelTagConfigMaster);
            tagsConfiguration.InitializeTagsHomeScreen();
            CommonFunctions.ShowPanel(tagsConfiguration.panelTagConfigMaster, panel2);
        }

        /// <summary>
        /// Restarts the service named from LoginScreen.BRAND_NAME_REG plus a fixed suffix. The
        /// start is attempted only when StopService reports "stopped", so a service that was not
        /// running is left stopped.
        /// </summary>
        public void restart_new_Service()
        {
            String status = StopService(LoginScreen.BRAND_NAME_REG+ " RabbitMQ OPC Client");
            if (status == "stopped")
                StartService(LoginScreen.BRAND_NAME_REG + " RabbitMQ OPC Client");
        }

        /// <summary>
        /// Starts the named Windows service if it is not running and waits up to 30 seconds for it.
        /// It returns "started", "false" when the service was already running, or the exception
        /// text followed by the service name on any error.
        /// </summary>
        public String StartService(String serviceName)
        {
            try
            {
                ServiceController service = new ServiceController(serviceName);
                if (service == null)
                    return String.Format("{0} does not exist.", serviceName);
                if (service.Status != System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    service.Start();
                    // WaitForStatus blocks the calling thread until the service reports Running
                    // or the wait times out, which throws and is reported by the catch below.
                    service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    return "started";
                }
                else
                    return "false";
            }
            catch (Exception e)
            {
                return String.Format(e.Message + " " + serviceName, "");
            }
        }


        /// <summary>
        /// Stops the named service only if it is running. It pauses two seconds, kills matching
        /// processes, then waits for the Stopped state. It returns "stopped" on success and "false"
        /// when the service was not running or anything threw.
        /// </summary>
        public String StopService(String serviceName)
        {
            try
            {
                ServiceController service = new ServiceController(serviceName);
                if (service != null && service.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    service.Stop();
                    // The two-second pause gives the service time to begin shutting down before
                    // its helper processes are killed.
                    Thread.Sleep(2000);
                    // Kill all processes with a specific name
                    foreach (Process process in Process.GetProcessesByName("uOPCMongoDB"))
                    {
                        process.Kill();
                    }
                    // WaitForStatus without a timeout blocks until the service reports Stopped,
                    // however long that takes.
                    service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped);
                    return "stopped";
                }
                else
                    return "false";
            }
            catch (Exception e)
            {
                String.Format(e.Message + " " + serviceName, "");
                return "false";
            }
        }

        /// <summary>
        /// Handles Back. It moves CURRENT_INDEX down one step, never below MIN_INDEX, and rebuilds
        /// that step's panel. For connectors that skip advanced configuration, the extra decrement
        /// sends Back from the preview straight to tags: 3 becomes 2, then 1.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            if (CURRENT_INDEX == 3 && CommonVariables.invalidConnectorTypesForAdvConfig.Contains(CommonVariables.SELETCED_CONNECTOR_TYPE.ToLower()))
            {
                CURRENT_INDEX--;
            }
            if (CURRENT_INDEX > MIN_INDEX)
                CURRENT_INDEX--;
            switch (CURRENT_INDEX)
            {
                case 1:
                    buttonReset.Visible = false;
                    buttonSave.Text = "Next";
                    TagsConfigurationForm tagsConfiguration = new TagsConfigurationForm();
                    if (!panel2.Controls.Contains(tagsConfiguration.panelTagConfigMaster))
                        panel2.Controls.Add(tagsConfiguration.panelTagConfigMaster);
                    tagsConfiguration.InitializeTagsHomeScreen();
                    CommonFunctions.ShowPanel(tagsConfiguration.panelTagConfigMaster, panel2);
                    break;
                // Rebuilds the advanced configuration step from the shared state;
                // InitializeControls is called after the panel is shown, as in the Next handler.
                case 2:
                    buttonReset.Visible = true;
                    buttonSave.Text = "Next";
                    AdvancedConfiguration advConfigForm = new AdvancedConfiguration();
                    if (!panel2.Controls.Contains(advConfigForm.panelMaster))
                        panel2.Controls.Add(advConfigForm.panelMaster);
                    CommonFunctions.ShowPanel(advConfigForm.panelMaster, panel2);
                    advConfigForm.InitializeControls();
                    break;
                // Reached only if the index was 4 when Back was pressed; the preview is rendered
                // again with the button labelled Save.
                case 3:
                    buttonReset.Visible = true;
                    buttonSave.Text = "Save";
                    Preview preview = new Preview();
                    preview.RenderPreview();
                    if (!panel2.Controls.Contains(preview.panelPreview))
                        panel2.Controls.Add(preview.panelPreview);
                    CommonFunctions.ShowPanel(preview.panelPreview, panel2);
                    break;
            }

        }

        /// <summary>
        /// Asks for confirmation. Choosing Cancel in the dialog leaves the wizard and its state
        /// untouched.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Do you want to cancel the configuration?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.OK)
            {
                // Cancelling discards all shared wizard state before hiding the wizard, so the
                // next configuration starts from scratch; the connectors home then stops waiting.
                CommonFunctions.ReinitializeVariables();
                panelMaster.Hide();
                CommonVariables.ACTION_COMPLETED = true;
            }
            else if (dialogResult == DialogResult.Cancel)
            {
            }
        }

        /// <summary>
        /// Wired to the form's Load event in the designer; nothing is done on load.
        /// </summary>
        private void DataSourceConfigurationForm_Load(object sender, EventArgs e)
        {

        }
    }
}
