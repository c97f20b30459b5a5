using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Ethernet_IP_connector connector dialog of the Data-Source Manager window, opened from its connector list and its edit; only the members its callers use.
    /// </summary>
    public partial class Ethernet_IP_connector : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public void loadData(string index, string type, string operationtype, string name)
        {
        }

        public Ethernet_IP_connector(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
