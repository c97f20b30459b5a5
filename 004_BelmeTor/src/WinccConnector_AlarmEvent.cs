using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The WinCC alarm and event data-source dialog, opened from SQLLoginPage; only the members its callers use.
    /// </summary>
    public partial class WinccConnector_AlarmEvent : Form
    {
        BelmeTor ds = null;
        public Dictionary<string, object> SQLDBRequest = new Dictionary<string, object>();

        public WinccConnector_AlarmEvent(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
