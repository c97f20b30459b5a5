using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of Modbus_Device_Configuration; only the members its callers use.
    /// </summary>
    public partial class Modbus_connector_Tag : Form
    {
        Modbus_Device_Configuration ds = null;
        public Button buttonAddTag = new Button();
        public void fill_info(ListViewItem item)
        {
        }

        public Modbus_connector_Tag(Modbus_Device_Configuration d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
