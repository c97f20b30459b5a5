using BelmeTor.Properties;
using System;
using System.Windows.Forms;

namespace BelmeTor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            BrandingReferences.InitializeBranding(Settings.Default.ConfigFilePath);
            Common.BRAND_NAME = BrandingReferences.BrandName;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool instanceCountOne = false;
            // The process requests initial ownership of a mutex named after the product.
            // instanceCountOne is true only if this call created it, so a second copy shows the
            // message below instead.
            var mutex = new System.Threading.Mutex(true, Application.ProductName, out instanceCountOne);
            if (instanceCountOne)
            {
                Application.Run(new LoginScreen());
                // HomeScreen runs only after the login form has closed and has set LOGGED_IN.
                if(Common.LOGGED_IN)
                    Application.Run(new HomeScreen());
                mutex.ReleaseMutex();
            }
            else
            {
                string theMessage = "The Data-Source Manager is already running.";
                MessageBox.Show(theMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
