using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of OPCUA_Alarms; only the members its callers use.
    /// </summary>
    public partial class OPCUA_Alarm_Add : Form
    {
        OPCUA_Alarms ds = null;
        public Dictionary<string, object> OPCUATagRequest = new Dictionary<string, object>();
        public void UpdateTag(string Operation)
        {
        }

        public OPCUA_Alarm_Add(OPCUA_Alarms d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
