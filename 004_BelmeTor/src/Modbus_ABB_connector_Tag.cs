using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of Modbus_ABB_Device_Configuration; only the members its callers use.
    /// </summary>
    public partial class Modbus_ABB_connector_Tag : Form
    {
        Modbus_ABB_Device_Configuration ds = null;
        public Button buttonAddTag = new Button();
        public void fill_info(ListViewItem item)
        {
        }

        public Modbus_ABB_connector_Tag(Modbus_ABB_Device_Configuration d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
