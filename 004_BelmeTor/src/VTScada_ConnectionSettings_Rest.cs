using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The VTScada_ConnectionSettings_Rest connector dialog of the Data-Source Manager window, opened from its connector list and its edit; only the members its callers use.
    /// </summary>
    public partial class VTScada_ConnectionSettings_Rest : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public void loadData(string index, string type, string operationtype, string name)
        {
        }

        public VTScada_ConnectionSettings_Rest(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
