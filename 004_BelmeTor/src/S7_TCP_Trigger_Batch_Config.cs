using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of S7_TCP_Metadata; only the members its callers use.
    /// </summary>
    public partial class S7_TCP_Trigger_Batch_Config : Form
    {
        S7_TCP_Metadata ds = null;
        public List<string> tag_list_bool = new List<string>();
        public List<string> tag_list_number = new List<string>();

        public S7_TCP_Trigger_Batch_Config(S7_TCP_Metadata d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
