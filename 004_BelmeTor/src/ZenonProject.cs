using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The Zenon connector dialog (pick a zenon project); only the members its callers use.
    /// ZenonProjectDetails is not written yet: the zenon jobs are the zenon issue's.
    /// </summary>
    public partial class ZenonProject : Form
    {
        BelmeTor ds = null;
        public IDictionary<string, object> Request = new Dictionary<string, object>();
        /// <summary>The project of that name in the running zenon.</summary>
        public zenOn.IProject ZenonProjectDetails(string projectName)
        {
            throw new NotImplementedException("ZenonProject.ZenonProjectDetails");
        }

        public ZenonProject(BelmeTor d)
        {
            InitializeComponent();
            ds = d;
        }
    }
}
