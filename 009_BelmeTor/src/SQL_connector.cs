using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The SQL_connector connector screen of the connectors home, hosted through its panel; only the members its callers use.
    /// </summary>
    public partial class SQL_connector : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public Panel panelSQLConnector = new Panel();
        public void ResizeUIComponents()
        {
        }

        public SQL_connector(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
