using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Melsec connector dialog of the Data-Source Manager window, opened from its connector list and its edit; only the members its callers use.
    /// </summary>
    public partial class Melsec : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public void loadData(string index, string type, string operationtype, string name)
        {
        }

        public Melsec(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
