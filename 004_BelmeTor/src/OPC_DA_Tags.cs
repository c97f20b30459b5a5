using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of OPC_DA; only the members its callers use.
    /// </summary>
    public partial class OPC_DA_Tags : Form
    {
        OPC_DA ds = null;
        public void modify_tag(TreeNode node)
        {
        }

        public OPC_DA_Tags(OPC_DA d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
