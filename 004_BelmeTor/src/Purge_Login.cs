using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Purge_Login dialog of the Data-Source Manager window's top bar; only the members its callers use.
    /// </summary>
    public partial class Purge_Login : Form
    {
        BelmeTor ds = null;
        public Purge_Login(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
