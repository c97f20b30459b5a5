using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The CN_Modbus connector screen of the connectors home, hosted through its panel; only the members its callers use.
    /// </summary>
    public partial class CN_Modbus : Form
    {
        public bool CLOSE_AFTER_COMPLETION = false;
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public Panel panelModbusConnector = new Panel();
        public void ResizeUIComponents()
        {
        }

        public CN_Modbus()
        {
            InitializeComponent();
        }
    }
}
