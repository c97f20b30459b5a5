using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The data-sync gateway configuration screen of Data_Sync; only the members its callers use.
    /// </summary>
    public partial class Data_Sync_Config : Form
    {
        public string IP_ADDRESS = "";
        public string GATEWAY_NAME = "";
        public void InitializeControls()
        {
        }

        public Data_Sync_Config()
        {
            InitializeComponent();
        }
    }
}
