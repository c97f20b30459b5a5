using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The WinCC alarm and event data-source dialog, opened from SQLLoginPage for the "WinCC Alarm / Event"
    /// connector instead of saving a connector: the WinCC data-source dialog on the login page's server and
    /// database (SQLDBRequest), where the alarm or event table is picked and saved as a WINCC-SQL data source.
    /// </summary>
    public partial class WinccConnector_AlarmEvent : WinccConnector
    {
        public WinccConnector_AlarmEvent(BelmeTor d) : base(d)
        {
            InitializeComponent();
        }
    }
}
