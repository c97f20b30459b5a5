using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Modbus tag screen of device management; only the members its callers use.
    /// </summary>
    public partial class TC_Modbus : Form
    {
        public bool ONLY_DEVICE_CONFIGURATION_IS_ALLOWED = false;

        public TC_Modbus()
        {
            InitializeComponent();
        }
    }
}
