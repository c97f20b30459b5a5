using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// A small window shown while a screen loads from the platform; the screen closes it when done.
    /// </summary>
    public partial class Spinner : Form
    {
        public Spinner()
        {
            InitializeComponent();
        }
    }
}
