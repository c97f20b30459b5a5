using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The ExportImport_Restore dialog of the Data-Source Manager window's top bar; only the members its callers use.
    /// </summary>
    public partial class ExportImport_Restore : Form
    {
        BelmeTor ds = null;
        public ExportImport_Restore(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
