using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Step 1 of the data-source wizard (DataSourceConfigurationForm): the tag selection; only the members its callers use.
    /// </summary>
    public partial class TagsConfigurationForm : Form
    {
        public Panel panelTagConfigMaster = new Panel();
        public void InitializeTagsHomeScreen()
        {
        }

        public TagsConfigurationForm()
        {
            InitializeComponent();
        }
    }
}
