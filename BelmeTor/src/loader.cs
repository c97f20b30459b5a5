using System;
using System.Threading;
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
            // Under Mono a form on a worker thread shares the X connection with the UI thread, whose waits for X events
            // (scrolling, painting) then hang: there the box is not shown from a worker, a pool thread that runs no
            // message loop (ShowDialog refuses a disabled form, and the workers' catch ends their run).
            Enabled = !(Type.GetType("Mono.Runtime") != null && Thread.CurrentThread.IsThreadPoolThread && !Application.MessageLoop);
        }
    }
}
