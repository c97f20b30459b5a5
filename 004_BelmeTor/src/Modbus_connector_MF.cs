using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Modbus_connector_MF connector dialog of the Data-Source Manager window, opened from its connector list and its edit; only the members its callers use.
    /// </summary>
    public partial class Modbus_connector_MF : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();

        public Modbus_connector_MF(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
