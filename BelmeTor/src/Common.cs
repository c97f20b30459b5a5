using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Values shared by the screens of the Data-Source Manager for the whole run. Program.Main sets
    /// BRAND_NAME from the branding INI, the login screen sets LOGGED_IN. The older window's name for it
    /// is common.
    /// </summary>
    public class Common
    {
        public static string BRAND_NAME;
        public static bool LOGGED_IN = false;
        public static string opc_da_new_port_number = Properties.Settings.Default.opc_da_new_port_number;
        // The one OPC Classic client service (LorsaTec) serves the old OPC-DA connectors too.
        public static string opc_da_old_port_number = Properties.Settings.Default.opc_da_new_port_number;
        // The lists of the column property, data type, date format and time format combo boxes,
        // filled by common.read_properties.
        public static BindingSource properties_datasource = new BindingSource();
        public static BindingSource datatype_datasource = new BindingSource();
        public static BindingSource dateformat_datasource = new BindingSource();
        public static BindingSource timeformat_datasource = new BindingSource();
    }
}
