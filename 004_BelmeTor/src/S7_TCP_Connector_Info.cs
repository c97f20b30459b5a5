using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The S7_TCP_Connector_Info connector dialog of the Data-Source Manager window, opened from its connector list and its edit; only the members its callers use.
    /// </summary>
    public partial class S7_TCP_Connector_Info : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public void loadData(string connectorName, string index, string type, string operationtype, string name)
        {
        }

        public S7_TCP_Connector_Info(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
