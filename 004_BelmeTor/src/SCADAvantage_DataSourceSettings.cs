using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The SCADAvantage_DataSourceSettings data-source dialog of the Data-Source Manager window, opened from its data-source type list and its edit; only the members its callers use.
    /// </summary>
    public partial class SCADAvantage_DataSourceSettings : Form
    {
        BelmeTor ds = null;
        public Dictionary<string, object> DBRequest = new Dictionary<string, object>();
        public void Table(string TableName, string operationType)
        {
        }
        public SCADAvantage_DataSourceSettings()
        {
            InitializeComponent();
        }

        public SCADAvantage_DataSourceSettings(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
