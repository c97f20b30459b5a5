using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The ExportImport dialog of the Data-Source Manager window's top bar; only the members its callers use.
    /// </summary>
    public partial class ExportImport : Form
    {
        BelmeTor ds = null;
        public List<string> list = new List<string>();
        public void load()
        {
        }

        public ExportImport(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
