using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A child dialog of GroupingConnector; only the members its callers use.
    /// </summary>
    public partial class Grouping_Filter : Form
    {
        GroupingConnector ds = null;
        public Dictionary<string, List<object>> GroupingFilterItems = new Dictionary<string, List<object>>();
        public Dictionary<string, string> ColumnList = new Dictionary<string, string>();

        public Grouping_Filter(GroupingConnector d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
