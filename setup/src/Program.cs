/*
 * Sets up Windows Forms and branding from the configured file, starts a timestamped install log,
 * then opens the install or remove form depending on the first command-line argument, recording
 * which one in Common.OPERATION_TYPE before the form runs.
 */
using System;
using System.Configuration.Install;
using System.IO;
using System.Windows.Forms;
using CommonVars;


namespace setup
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            BrandingReferences.InitializeBranding(Properties.Settings.Default.ConfigFilePath);
            StartLogging();
            // With no arguments, or a first argument other than the two flags, no form opens and
            // the process exits once logging has started.
            if (args.Length != 0)
            {
                if (args[0] == "--install")
                {
                    Common.OPERATION_TYPE = "INSTALL";
                    Application.Run(new Forms.Install());
                }
                if (args[0] == "--remove")
                {
                    Common.OPERATION_TYPE = "REMOVE";
                    Application.Run(new Forms.Remove());
                }
            }

        }

        private static void StartLogging()
        {
            // The day-month-year_hour-minute-second stamp gives runs at least a second apart
            // separate files.
            Common.LOG_PATH = Common.PROGRAMDATA + "\\ialogs\\install_" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss") + ".log";

            if (!Directory.Exists(Common.PROGRAMDATA + "\\ialogs"))
                Directory.CreateDirectory(Common.PROGRAMDATA + "\\ialogs");

            if (!Directory.Exists(Common.PROGRAMDATA + "\\ialogs"))
                Directory.CreateDirectory(Common.PROGRAMDATA + "\\ialogs");

            // A rerun within the same second reuses the name, so the old file is deleted and the
            // log starts fresh.
            if (File.Exists(Common.LOG_PATH))
                File.Delete(Common.LOG_PATH);

            Common.CreateTextFile(Common.LOG_PATH, false);

            // The processor architecture is read from the machine environment key and only logged,
            // for diagnosis.
            string path = @"SYSTEM\CurrentControlSet\Control\Session Manager\Environment";
            string variableName = "PROCESSOR_ARCHITECTURE";

            string value = Common.GetRegistryValue(path, variableName);

            Common.WriteToLog("Processor architecure is detected as : " + value);

            Common.WriteToLog("Installation begins...");
        }

       
    }
}
