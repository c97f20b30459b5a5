/*
 * Detects the DirectX June 2010 runtime by the presence of D3DCompiler_43.dll in the system
 * folder, and installs it from DirectX_Redist.exe when that file is absent. InstallRedistDirectX
 * first finds the installer, asking the user for a folder through changeRedistPath when the given
 * one lacks it. It then ends any running installer instance and runs the installer with /ai. If
 * the DLL is still missing, it runs the installer again with an empty argument, checking for the
 * DLL after each run.
 */
namespace setup
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    internal class directx_Jun2010_redist
    {
        /// <summary>
        /// A file check only; Windows accepts the forward slash as a path separator.
        /// </summary>
        internal static bool CheckIfDirectXInstalled()
        {
            return File.Exists(CommonVars.cSystem32Folder + @"/" + "D3DCompiler_43.dll");
        }

        internal static bool InstallRedistDirectX(string redistFolder, out string errMsg)
        {
            bool flag = false;
            errMsg = string.Empty;
            string str = "DirectX_Redist.exe";
            string path = redistFolder + @"/" + "DirectX_Redist.exe";
            if (!File.Exists(path))
            {
                // If the user cancels, the folder becomes empty, the second File.Exists fails, and
                // false is returned with errMsg set.
                changeRedistPath(out redistFolder);
                path = redistFolder + @"/" + "DirectX_Redist.exe";
                if (!File.Exists(path))
                {
                    errMsg = "File: " + str + " is not found. Please help to search it and select the path to continue...\r\n\r\nSearched sub-folders for file- " + redistFolder;
                    return false;
                }
            }
            // GetProcessesByName takes the name without .exe; each match is ended before a new run
            // starts.
            Process[] processesByName = Process.GetProcessesByName(@"DirectX_Redist");
            for (int i = 0; i < processesByName.Length; i++)
            {
                processesByName[i].Kill();
            }
            try
            {
                if (!CheckIfDirectXInstalled())
                {
                    string[] values = new string[] { "/ai" };
                    Common.StartProcess(path, values);
                }
                // Checked even when the /ai run was skipped, so a runtime that is already
                // installed returns true here with no further run.
                flag = CheckIfDirectXInstalled();
                if (flag)
                {
                    return flag;
                }
                Common.StartProcess(path, new string[] { "" });
                flag = CheckIfDirectXInstalled();
            }
            catch (Exception exception)
            {
                // Every path into this catch has flag still false, so the method returns false
                // with the message and stack trace in errMsg.
                errMsg = exception.Message + Environment.NewLine + "Detailed error: " + Environment.NewLine + exception.ToString();
            }
            return flag;
        }

        internal static void changeRedistPath(out string redistFolder)
        {
            // The dialog starts in the DirectX_Jun2010_redist subfolder of CommonVars.cRedistPath;
            // the caller's folder is never read because the parameter is out.
            redistFolder = CommonVars.cRedistPath + @"/DirectX_Jun2010_redist";
            FolderBrowserDialog dialog1 = new FolderBrowserDialog();
            dialog1.ShowNewFolderButton = false;
            dialog1.SelectedPath = redistFolder;
            dialog1.Description = "Help to search directory where DirectX_Redist.exe exists";
            dialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            if (dialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                redistFolder = dialog1.SelectedPath;
            }
            else
            {
                redistFolder = string.Empty;
            }
        }
    }
}
