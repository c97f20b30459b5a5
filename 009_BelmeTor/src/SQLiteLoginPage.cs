using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The SQLite connector screen, opened from both connector lists; only the members its callers use.
    /// </summary>
    public partial class SQLiteLoginPage : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();

        public SQLiteLoginPage(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
