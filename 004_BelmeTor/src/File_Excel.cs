using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The File_Excel connector dialog of the Data-Source Manager window, opened from its connector list and its edit; only the members its callers use.
    /// </summary>
    public partial class File_Excel : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public void loadData(string index, string type, string operationtype, string name)
        {
        }

        public File_Excel(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
