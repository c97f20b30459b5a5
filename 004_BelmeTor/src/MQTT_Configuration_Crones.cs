using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The MQTT_Configuration_Crones connector dialog of the Data-Source Manager window, opened from its connector list and its edit; only the members its callers use.
    /// </summary>
    public partial class MQTT_Configuration_Crones : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public void loadData(string index, string type, string operationtype, string name)
        {
        }

        public MQTT_Configuration_Crones(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
