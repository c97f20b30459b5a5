using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The SQLConnector data-source dialog of the Data-Source Manager window, opened from its data-source type list and its edit; only the members its callers use.
    /// </summary>
    public partial class SQLConnector : Form
    {
        BelmeTor ds = null;
        public Dictionary<string, object> SQLDBRequest = new Dictionary<string, object>();
        public void SQLTable(string SQLTableName, string operationType)
        {
        }

        public SQLConnector(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
