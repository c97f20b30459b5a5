using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of Modbus_datasource_MF; only the members its callers use.
    /// </summary>
    public partial class Modbus_AddWriteDiff_MF : Form
    {
        Modbus_datasource_MF ds = null;
        public Dictionary<string, object> ModbusWriteDiffRequest = new Dictionary<string, object>();

        public Modbus_AddWriteDiff_MF(Modbus_datasource_MF d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
