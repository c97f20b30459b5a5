using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of OPC_DA; only the members its callers use.
    /// </summary>
    public partial class OPC_DA_Trigger : Form
    {
        OPC_DA ds = null;
        public List<string> tagList = new List<string>();
        public Dictionary<string, object> TagRequest = new Dictionary<string, object>();

        public OPC_DA_Trigger(OPC_DA d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
