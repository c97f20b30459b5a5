using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using IniParser.Model;

namespace setup.Forms
{
    /// <summary>
    /// The removal (the uninstall entry runs "setup.exe --remove"): when the form is shown it runs
    /// Product's removal steps in order, each written to the log and listed on the form. A step that
    /// fails is logged and the removal goes on with the next.
    /// </summary>
    public partial class Remove : Form
    {
        private System.ComponentModel.IContainer components = null;

        public Remove()
        {
            InitializeComponent();
            Common.BRAND_NAME = BrandingReferences.BrandName;
            Common.REGISTRYKEYPATH = @"SOFTWARE\" + Common.BRAND_NAME;
            Text = BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE + " Setup";
            labelTitle.Text = "Removing " + BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE;
        }

        private async void Remove_Shown(object sender, EventArgs e)
        {
            Product product = new Product();
            Common.WriteToLog("Removal begins...");
            // The service manager goes first, so that it does not reinstall what the later steps remove;
            // the files, registry, shortcuts, uninstall entry and variables go last (CleanupResidues).
            var steps = new List<(string, Func<Task>)>
            {
                ("Removing the service manager", () => product.InstallService_itantasvccontroller("remove")),
                ("Removing the print service", () => product.InstallService_JalvinoPrinter("remove")),
                ("Removing services", () => UninstallServices(product)),
                ("Handling service states", product.CheckAndHandleServiceState),
                ("Clearing the cache", () => Task.Run(() => product.ClearCache())),
                ("Deleting saved data", product.DeleteData),
                ("Removing files, registries, shortcuts and variables", product.CleanupResidues),
                ("Verifying the removal", () => Task.Run(() => product.VerifyUninstallation())),
            };
            foreach (var (name, run) in steps)
            {
                listBoxSteps.Items.Add(name);
                Common.WriteToLog("Step: " + name);
                try
                {
                    await run();
                }
                catch (Exception ex)
                {
                    Common.WriteToLog("Error : " + ex.Message);
                }
            }
            Common.WriteToLog("Removal completed.");
            labelStatus.Text = "Removal completed. Log: " + Common.LOG_PATH;
            buttonClose.Enabled = true;
        }

        /// <summary>Uninstalls each service of the cfg definitions.</summary>
        private static async Task UninstallServices(Product product)
        {
            foreach (SectionData section in Common.GetIniData().Sections)
                await product.UninstallService(section.SectionName, section.Keys["service_name"], section.Keys["process_name"], section.Keys["command_line_key"]);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
