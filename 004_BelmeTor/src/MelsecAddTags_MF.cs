using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of MelsecTags_MF; only the members its callers use.
    /// </summary>
    public partial class MelsecAddTags_MF : Form
    {
        MelsecTags_MF ds = null;
        public Dictionary<string, object> MelsecTagRequest = new Dictionary<string, object>();
        public void UpdateTag(string Operation)
        {
        }

        public MelsecAddTags_MF(MelsecTags_MF d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
