using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The CN_VTScada connector screen of the connectors home, hosted through its panel; only the members its callers use.
    /// </summary>
    public partial class CN_VTScada : Form
    {
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        public Panel panelVTscadaConnector = new Panel();
        public void ResizeUIComponents()
        {
        }

        public CN_VTScada()
        {
            InitializeComponent();
        }
    }
}
