using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The MongoDBToSQL_Configuration connector dialog of the Data-Source Manager window, opened from its connector list and its edit; only the members its callers use.
    /// </summary>
    public partial class MongoDBToSQL_Configuration : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public void loadData(string index, string type, string operationtype, string name)
        {
        }

        public MongoDBToSQL_Configuration(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
