using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// The modal "please wait" box of the Data-Source Manager window, shown from a background worker while a request runs and closed by the form that started it.
    /// </summary>
    public partial class loader : Form
    {
        public loader()
        {
            InitializeComponent();
        }
    }
}
