using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeTor
{
    /// <summary>
    /// Asks for the polling interval of a slave that is put into a Modbus group without one.
    /// </summary>
    public partial class ModbusSlaveInterval : Form
    {
        public string strSlaveInterval
        {
            get { return textBoxSlaveInterval.Text; }
            set { textBoxSlaveInterval.Text = value; }
        }

        public ModbusSlaveInterval()
        {
            InitializeComponent();
            try
            {
                Icon = new Icon(Application.StartupPath.ToString() + "\\icon.ico");
            }
            catch { }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (strSlaveInterval == "")
            {
                labelSlaveName.ForeColor = Color.Red;
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
