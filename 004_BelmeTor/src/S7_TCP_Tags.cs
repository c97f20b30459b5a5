using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of S7_TCP_Metadata; only the members its callers use.
    /// </summary>
    public partial class S7_TCP_Tags : Form
    {
        S7_TCP_Metadata ds = null;
        public void modify_tag(ListViewItem item)
        {
        }

        public S7_TCP_Tags(S7_TCP_Metadata d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
