/*
 * Shows a form that, when it loads, runs six system requirement checks through a
 * SystemRequirementCheck instance. Each check's message goes into its own label, green on pass and
 * red on failure, and the results are summed into a final status line and icon. Load calls
 * RunSystemChecks first; that method fills the labels, sets _allChecksPassed and _envVarsOk, and
 * stores the outcome in Common.ALL_CHECKS_PASSED. Load then reads those fields and rewrites the
 * final status and the button caption. The one button closes the form whatever its caption says.
 */
namespace setup
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class SystemCheckDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built in the constructor; each of its six check methods returns a (bool, string) pair of
        /// pass flag and message to show.
        /// </summary>
        private SystemRequirementCheck systemRequirementCheck;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox pictureBoxStatus;
        private System.Windows.Forms.Label labelFinalStatus;
        private System.Windows.Forms.GroupBox groupBoxEnvVars;
        private System.Windows.Forms.Label labelEnvVars;
        private System.Windows.Forms.GroupBox groupBoxOS;
        private System.Windows.Forms.Label labelOSVersion;
        private System.Windows.Forms.GroupBox groupBoxDiskSpace;
        private System.Windows.Forms.Label labelDiskSpace;
        private System.Windows.Forms.GroupBox groupBoxDotNet;
        private System.Windows.Forms.Label labelDotNet461;
        private System.Windows.Forms.GroupBox groupBoxPorts;
        private System.Windows.Forms.Label labelPortStatus;
        private System.Windows.Forms.GroupBox groupBoxFolderAccess;
        private System.Windows.Forms.Label labelFolderAccess;

        /// <summary>
        /// Starts true and is overwritten by RunSystemChecks before Load reads it.
        /// </summary>
        private bool _allChecksPassed = true;
        private StringBuilder _errorMessages = new StringBuilder();
        /// <summary>
        /// Tells both final-status builders to append the relaunch hint when the environment
        /// variable check failed.
        /// </summary>
        private bool _envVarsOk = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SystemCheckDialog()
        {
            // InitializeComponent must run first so the labels exist; no check runs until the Load
            // event.
            this.InitializeComponent();
            this.systemRequirementCheck = new SystemRequirementCheck();
        }

        private void SystemCheckDialog_Load(object sender, EventArgs e)
        {
            // Runs during Load, before the form is first shown and on the UI thread, so the form
            // appears only after all six checks have returned.
            this.RunSystemChecks();

            Common.ALL_CHECKS_PASSED = _allChecksPassed;

            // Update UI based on results
            if (_allChecksPassed)
            {
                // Replaces the text, colour and icon that RunSystemChecks set, using DarkGreen
                // instead of Green, and turns the button caption to Next.
                labelFinalStatus.Text = "All requirement checks have been passed, ";
                labelFinalStatus.Text += "Click on Next to continue.";
                labelFinalStatus.ForeColor = Color.DarkGreen;
                pictureBoxStatus.BackgroundImage = Properties.Resources.success;
                btnClose.Text = "Next";
            }
            else
            {
                // The text is rebuilt here, so of the hints appended in RunSystemChecks only the
                // environment variable one is added again.
                labelFinalStatus.Text = "Few requirement checks have been failed, ";
                labelFinalStatus.Text += "Installation will be terminated.";
                if (!_envVarsOk)
                {
                    labelFinalStatus.Text += " Close and relaunch the setup file.";
                }
                labelFinalStatus.ForeColor = Color.Red;
                pictureBoxStatus.BackgroundImage = Properties.Resources.error;
                btnClose.Text = "Close";
            }
        }

        private void RunSystemChecks()
        {
            // Keys are fixed, distinct strings, and Dictionary.Add throws ArgumentException on a
            // repeated key, so any new check needs its own key; only the values are read later.
            Dictionary<string, bool> result = new Dictionary<string, bool>();

            // Check required ports
            bool arePortsFree = false;
            string portCheckMsg = "";
            (arePortsFree, portCheckMsg) = systemRequirementCheck.CheckFreePorts();
            // Every check runs even when an earlier one failed; each tuple is split into the pass
            // flag and the message shown.
            labelPortStatus.Text = portCheckMsg;
            labelPortStatus.ForeColor = arePortsFree ? Color.Green : Color.Red;
            result.Add("Ports Check", arePortsFree);

            bool isDotNet46Installed = false;
            string dotNetCheckMessage = "";
            (isDotNet46Installed, dotNetCheckMessage) = systemRequirementCheck.CheckDotNetFramework();
            result.Add(".NET Framework Check 461", isDotNet46Installed);
            labelDotNet461.Text = dotNetCheckMessage;
            labelDotNet461.ForeColor = isDotNet46Installed ? Color.Green : Color.Red;

            // Check environment variables
            bool isVariablesOk = false;
            string varCheckMsg = string.Empty;
            (isVariablesOk, varCheckMsg) = systemRequirementCheck.CheckEnvironmentVariables();
            // Kept in a field because both final-status builders read it after this method
            // returns.
            _envVarsOk = isVariablesOk;
            labelEnvVars.Text = varCheckMsg;
            labelEnvVars.ForeColor = isVariablesOk ? Color.Green : Color.Red;
            result.Add("Environment Variables Check", isVariablesOk);

            // Check program folders access
            bool bAccessOk = false;
            string sAccessMsg = string.Empty;
            (bAccessOk, sAccessMsg) = systemRequirementCheck.CheckProgramFoldersAccess();
            labelFolderAccess.Text = sAccessMsg;
            labelFolderAccess.ForeColor = bAccessOk ? Color.Green : Color.Red;
            result.Add("Program Folders Access Check", bAccessOk);

            bool isDiskSpaceOk = false;
            string diskSpaceMsg = string.Empty;
            (isDiskSpaceOk, diskSpaceMsg) = systemRequirementCheck.CheckDiskSpace();
            labelDiskSpace.Text = diskSpaceMsg;
            labelDiskSpace.ForeColor = isDiskSpaceOk ? Color.Green : Color.Red;
            result.Add("Disk Space Check", isDiskSpaceOk);

            // Check OS Version
            bool isOSVersionOk = false;
            string osCheckMsg = "";
            (isOSVersionOk, osCheckMsg) = systemRequirementCheck.CheckOSCompatibility();
            labelOSVersion.Text = osCheckMsg;
            labelOSVersion.ForeColor = isOSVersionOk ? Color.Green : Color.Red;
            result.Add("OS Compatibility Check", isOSVersionOk);

            // True only when every stored flag is true; for example, five passes and a failed disk
            // check give false.
            _allChecksPassed = result.Values.All(r => r);

            // Set global variable
            Common.ALL_CHECKS_PASSED = _allChecksPassed;

            // Update UI based on results
            if (_allChecksPassed)
            {
                labelFinalStatus.Text = "All requirement checks have been passed, ";
                labelFinalStatus.Text += "Click on Next to continue.";
                labelFinalStatus.ForeColor = Color.Green;
                pictureBoxStatus.BackgroundImage = Properties.Resources.success;
            }
            else
            {
                labelFinalStatus.Text = "Few requirement checks have been failed, ";
                labelFinalStatus.Text += "Installation will be terminated.";
                if (!_envVarsOk)
                {
                    labelFinalStatus.Text += " Close and relaunch the setup file.";
                }
                // Hints are appended in order, so with both failures the text ends with the
                // relaunch sentence followed by the rights sentence.
                if (!bAccessOk)
                {
                    labelFinalStatus.Text += " User does not have sufficient rights to access Program Files and/or ProgramData.";

                }
                labelFinalStatus.ForeColor = Color.Red;
                pictureBoxStatus.BackgroundImage = Properties.Resources.error;
            }
        }

        /// <summary>
        /// Closes for both captions and sets no DialogResult; the pass state is left only in
        /// Common.ALL_CHECKS_PASSED.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when present, then lets Form release its controls.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
