using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Step 2 of the data-source wizard (DataSourceConfigurationForm): analytics and namespace columns; only the members its callers use.
    /// </summary>
    public partial class AdvancedConfiguration : Form
    {
        public Panel panelMaster = new Panel();
        public void InitializeControls()
        {
        }

        public AdvancedConfiguration()
        {
            InitializeComponent();
        }
    }
}
