namespace setup
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// A message box of the installer's own: the caller sets the text, hides Cancel when only OK
    /// applies, and names the action the dialog belongs to.
    /// </summary>
    public partial class CustomDialog : System.Windows.Forms.Form
    {
        public string action;

        private System.ComponentModel.IContainer components = null;

        public CustomDialog()
        {
            this.InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
