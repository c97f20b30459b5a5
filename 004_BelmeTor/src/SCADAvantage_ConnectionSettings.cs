using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The SCADAvantage_ConnectionSettings connector dialog of the Data-Source Manager window, opened from its connector list and its edit; only the members its callers use.
    /// </summary>
    public partial class SCADAvantage_ConnectionSettings : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();

        public SCADAvantage_ConnectionSettings(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
