using System.Collections.Generic;

namespace BelmeTor
{
    /// <summary>
    /// The state that the Data-Source Manager's screens hand to one another: the connector or data
    /// source being worked on, the wizard's choices, and the lists loaded from the platform.
    /// TARGETURL (the platform's connector API, ending in "/") and WEBSERVER are set by the login
    /// screen.
    /// </summary>
    public static class CommonVariables
    {
        public static string TARGETURL;
        public static string WEBSERVER;

        // Edit state: an add or edit screen is open (IS_EDIT_MODE_ON) until it sets ACTION_COMPLETED.
        public static bool IS_EDIT_MODE_ON = false;
        public static bool ACTION_COMPLETED = true;
        public static bool IS_EDIT_OPERATION = false;
        public static bool IS_HISTORICAL_CONNECTOR = false;
        public static bool IS_ISO_COMPLIANT = false;
        public static bool UTC_TIME = false;
        public static bool IS_NEW_TAG_ADDED = false;
        public static bool NEW_TAG_ADDED = false;
        public static bool UPDATED_TAG = false;
        public static bool IS_BATCH_END_CONDITIONS = false;

        // The connector chosen in the connector list.
        public static string SELETCED_CONNECTOR_TYPE = "";
        public static string SELETCED_CONNECTOR_NAME = "";
        public static string CONNECTOR_PARENT = "";
        public static string MODBUS_CONNECTOR_TYPE = "";
        public static string MODBUS_DEVICE_TYPE = "";
        public static string MODBUS_DEVICE_NAME = "";
        public static string MODBUS_SLAVE_ID = "";

        // The data source being configured.
        public static string DATASOURCE_TYPE = "";
        public static string DATASOURCE_NAME = "";
        public static string TOPIC_NAME = "";
        public static string SQL_SERVER_PATH = "";
        public static string SQL_USERNAME = "";
        public static string SQL_PASSWORD = "";
        public static string DB_NAME = "";
        public static string SELECTED_TABLE_NAME = "";
        public static string TIME_COLUMN = "";
        public static string TAG_COLUMN = "";
        public static string VALUE_COLUMN = "";
        public static string TPP_AGGR = "";
        public static string PATH = "";
        public static string BATCH_END_CONDITION_TYPE = "";
        public static int RECALCULATION_PERIOD = 0;
        public static int BATCH_END_COND_INTERVAL_COUNT = 0;
        public static long START_EP = 0;

        // Defaults of a newly selected column.
        public static string DEFAULT_DATATYPE = "string";
        public static string DEFAULT_PROPERTY = "none";
        public static string DEFAULT_FORMAT = "none";
        public static string DEFAULT_NATURE = "none";
        public static string DEFAULT_MODE = "none";

        public static Dictionary<string, object> GlobalDictionary = new Dictionary<string, object>();
        public static Dictionary<string, object> EditGlobalDictionary = new Dictionary<string, object>();
        public static Dictionary<string, object> SELECTED_CONNECTION_OBJ = new Dictionary<string, object>();
        public static Dictionary<string, Dictionary<string, string>> SELECTED_TAGS = new Dictionary<string, Dictionary<string, string>>();
        public static Dictionary<string, object> ADV_CONFIG_DATA = new Dictionary<string, object>();
        public static Dictionary<string, object> NAMESPACE_COLUMN_DATA = new Dictionary<string, object>();
        public static Dictionary<string, object> SAVED_NAMESPACES = new Dictionary<string, object>();
        public static Dictionary<string, object> DEVICE_REQUEST = new Dictionary<string, object>();
        public static Dictionary<string, object> EXCEL_FILE_INFO = new Dictionary<string, object>();
        public static Dictionary<string, object> CSV_FILE_INFO = new Dictionary<string, object>();
        public static Dictionary<string, object> TIA_RDB_INFO = new Dictionary<string, object>();
        public static Dictionary<string, object> MQTT_INFO = new Dictionary<string, object>();
        public static Dictionary<string, object> MONGODB_MQTT_INFO = new Dictionary<string, object>();
        public static List<Dictionary<string, object>> BATCH_END_COND_FILTER = new List<Dictionary<string, object>>();
        public static List<string> NEW_TAG_LIST = new List<string>();
        public static List<Dictionary<string, object>> trigger_condition_list = new List<Dictionary<string, object>>();
        public static List<Dictionary<string, object>> onchnage_condition_list = new List<Dictionary<string, object>>();

        // Loaded from the platform by the connectors home.
        public static List<Dictionary<string, dynamic>> CONNECTOR_DETAILS = new List<Dictionary<string, dynamic>>();
        public static List<Dictionary<string, dynamic>> SAVED_DATASOURCES = new List<Dictionary<string, dynamic>>();

        // Connector types (lower case) that the screens treat specially.
        public static List<string> HISTORICAL_CONNECTOR_LIST = new List<string>();
        public static List<string> EXPORT_CONNECTOR_LIST = new List<string>();
        public static List<string> invalidConnectorTypesForAdvConfig = new List<string>();
        public static List<string> SORT_COLUMN_REQUIRED_CONNECTORS = new List<string>();
        public static List<string> mandatory_tags_wincc = new List<string>();

        // Operators offered by the analytics conditions, by the tag's data type.
        public static List<string> BOOL_OPERATORS = new List<string> { "==", "!=" };
        public static List<string> NUMBER_OPERATORS = new List<string> { "==", "!=", ">", ">=", "<", "<=" };
        public static List<string> TEXT_OPERATORS = new List<string> { "==", "!=" };
    }
}
