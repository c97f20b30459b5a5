using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of MelsecAlarms; only the members its callers use.
    /// </summary>
    public partial class MelsecAlarmAdd : Form
    {
        MelsecAlarms ds = null;
        public Dictionary<string, object> MelsecTagRequest = new Dictionary<string, object>();
        public void UpdateTag(string Operation)
        {
        }

        public MelsecAlarmAdd(MelsecAlarms d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
