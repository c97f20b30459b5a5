using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Modbus device screen of device management; only the members its callers use.
    /// </summary>
    public partial class ModbusSlaveMinimum : Form
    {
        public string GATEWAY_NAME = "";
        public string operationtype = "";
        public string DS_ID = "";
        public string SELECTED_DEVICE = "";
        public int SLAVE_ID;
        public bool APPEND_SLAVE_ID;
        public bool APPEND_GATEWAY;
        public bool APPEND_BOTH;
        public string DEVICE_NAME = "";
        public int INTERVAL;
        public Dictionary<string, string> TAG_MAPPING = new Dictionary<string, string>();
        public void InitializeControls()
        {
        }

        public ModbusSlaveMinimum()
        {
            InitializeComponent();
        }
    }
}
