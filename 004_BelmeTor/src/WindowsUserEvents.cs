using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The WindowsUserEvents data-source dialog of the Data-Source Manager window, opened from its data-source type list and its edit; only the members its callers use.
    /// </summary>
    public partial class WindowsUserEvents : Form
    {
        BelmeTor ds = null;
        public Dictionary<string, object> EventRequest = new Dictionary<string, object>();

        public WindowsUserEvents(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
