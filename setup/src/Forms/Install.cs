using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using IniParser.Model;

namespace setup.Forms
{
    /// <summary>
    /// The installation: the system requirement check when the form is first shown, then, once the
    /// licence key is accepted, Product's install steps in order. The first step that fails ends the
    /// installation; every step writes to the install log.
    /// </summary>
    public partial class Install : Form
    {
        public static string BRAND_NAME2;
        public static string username;
        public static string password;
        public static string certFilePath;

        private System.ComponentModel.IContainer components = null;

        public Install()
        {
            InitializeComponent();
            Common.BRAND_NAME = BRAND_NAME2 = BrandingReferences.BrandName;
            Common.REGISTRYKEYPATH = @"SOFTWARE\" + BRAND_NAME2;
            certFilePath = Properties.Settings.Default.CertFilePath;
            Text = BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE + " Setup";
            labelTitle.Text = "Install " + BrandingReferences.PRODUCTNAME_LONG_CAMEL_CASE;
        }

        /// <summary>
        /// Lets the web application bring its stored configuration up to date, through its script in
        /// the web server folder (as the migration scripts beside it are run).
        /// </summary>
        public static void update_configurations()
        {
            try
            {
                Common.WriteToLog("Updating configurations");
                Product.RunExecutable(Common.GetVariableName("IA_PYTHON_PATH") + @"\python.exe", Common.GetVariableName("IA_INSTALL_PATH") + @"\app-services\web_server", "update_configurations.py");
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
            }
        }

        private void Install_Shown(object sender, EventArgs e)
        {
            Common.WriteToLog("Checking system requirements.");
            using (SystemCheckDialog check = new SystemCheckDialog())
                check.ShowDialog(this);
            if (!Common.ALL_CHECKS_PASSED)
            {
                Common.WriteToLog("System requirement checks failed. Installation terminated.");
                Close();
                return;
            }
            Common.WriteToLog("System requirement checks passed.");
            buttonInstall.Enabled = true;
        }

        private async void buttonInstall_Click(object sender, EventArgs e)
        {
            buttonInstall.Enabled = false;
            Common.WriteToLog("Validating license key.");
            if (!License.AcceptLicenseKeyInput(textBoxLicenseKey.Text.Trim()))
            {
                Common.WriteToLog("Invalid License Key. Nothing has been installed.");
                labelStatus.Text = "Invalid License Key.";
                buttonInstall.Enabled = true;
                return;
            }
            Common.WriteToLog("License key accepted.");
            username = textBoxUsername.Text;
            password = textBoxPassword.Text;
            buttonCancel.Enabled = false;

            Product product = new Product();
            Common.IsUpgrade = product.ProductExists();
            var steps = new List<(string, Func<Task<bool>>)>
            {
                ("Removing the earlier installation", async () => { if (Common.IsUpgrade) await product.CleanupResidues(); return true; }),
                ("Installing prerequisites", () => Task.FromResult(InstallPrerequisites())),
                ("Installing files", () => product.InstallFiles("install")),
                ("Creating registries", () => product.InstallRegistry("install")),
                ("Creating environment variables", () => { product.CreateEnvVariables("install"); return Task.FromResult(true); }),
                ("Setting up the application", product.SetupApplication),
                ("Setting up RabbitMQ", async () => { await RabbitMQSetup.SetupRabbit(); return true; }),
                ("Installing the service manager", () => product.InstallService_itantasvccontroller("install")),
                ("Installing the print service", () => product.InstallService_JalvinoPrinter("install")),
                ("Installing services", () => InstallServices(product)),
                ("Restarting the MQTT connector", async () => { await product.RebootMQTTConnector(); return true; }),
                ("Importing sample reports", product.InstallDemoCollections),
                ("Creating shortcuts", () => { product.CreateShortcut("install", checkBoxDesktopShortcut.Checked); return Task.FromResult(true); }),
                ("Creating the uninstall entry", () => { product.CreateARPEntry("install"); return Task.FromResult(true); }),
                ("Verifying login", product.VerifyLogin),
                ("Verifying the installation", product.VerifyInstallation),
            };
            foreach (var (name, run) in steps)
            {
                labelStatus.Text = name + "...";
                Common.WriteToLog("Step: " + name);
                bool done;
                try
                {
                    done = await run();
                }
                catch (Exception ex)
                {
                    Common.WriteToLog("Error : " + ex.Message);
                    done = false;
                }
                if (!done)
                {
                    Common.WriteToLog("Installation failed at: " + name);
                    labelStatus.Text = "Installation failed at: " + name + ". See " + Common.LOG_PATH;
                    buttonCancel.Enabled = true;
                    return;
                }
            }
            // A demo licence may be used once per machine; the licence step reads this mark.
            if (Common.LICENSE_TYPE == "2")
                Common.SetRegistryValue(@"SOFTWARE\IA\Installer", "installed", "1", Microsoft.Win32.RegistryValueKind.String);
            Common.WriteToLog("Installation completed.");
            labelStatus.Text = "Installation completed.";
            buttonCancel.Text = "&Close";
            buttonCancel.Enabled = true;
        }

        private bool InstallPrerequisites()
        {
            bool x64 = Environment.Is64BitOperatingSystem;
            bool installed = true;
            string error;
            if (!vcredist_2012_u11.InstallRedist(x64, CommonVars.cRedistPath + @"/vcredist_2012_u11", out error)) { Common.WriteToLog(error); installed = false; }
            if (!msxml_redist_6SP1.InstallRedist(x64, CommonVars.cRedistPath + @"/msxml_redist_6SP1", out error)) { Common.WriteToLog(error); installed = false; }
            if (!directx_Jun2010_redist.CheckIfDirectXInstalled() && !directx_Jun2010_redist.InstallRedistDirectX(CommonVars.cRedistPath + @"/DirectX_Jun2010_redist", out error)) { Common.WriteToLog(error); installed = false; }
            return installed;
        }

        /// <summary>
        /// Installs each service of the cfg definitions that the licence step switched ON. A path's
        /// first part names a machine variable (IA_INSTALL_PATH\...) and is replaced by its value.
        /// </summary>
        private static async Task<bool> InstallServices(Product product)
        {
            bool installed = true;
            foreach (SectionData section in Common.GetIniData().Sections)
            {
                string serviceName = section.Keys["service_name"];
                if (!Common.DYNAMIC_SERVICE_DETAILS.Concat(Common.STATIC_SERVICE_DETAILS).Any(s => s.Key == serviceName && s.Value.EndsWith(":ON")))
                    continue;
                installed &= await product.InstallService(section.SectionName, serviceName, Expand(section.Keys["executable_path"]), Expand(section.Keys["arguments"]), section.Keys["process_name"], section.Keys["command_line_key"]);
            }
            return installed;
        }

        private static string Expand(string path)
        {
            return path.Contains("\\") ? path.Replace(path.Split('\\')[0], Common.GetVariableName(path.Split('\\')[0])) : path;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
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
