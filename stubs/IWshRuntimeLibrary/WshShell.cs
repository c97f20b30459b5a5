// Stands in for the Windows Script Host Object Model (COM library IWshRuntimeLibrary): the members setup's
// shortcut step calls. Where the host's WScript.Shell COM class is registered (Windows) the calls go to it;
// elsewhere creating the shell fails as the COM class would, with REGDB_E_CLASSNOTREG.
using System;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        private readonly dynamic shell;

        public WshShell()
        {
            Type type = Environment.OSVersion.Platform == PlatformID.Win32NT ? Type.GetTypeFromProgID("WScript.Shell") : null;
            if (type == null)
                throw new COMException("Class not registered: WScript.Shell (Windows Script Host)", unchecked((int)0x80040154));
            shell = Activator.CreateInstance(type);
        }

        /// <summary>Opens or creates the shortcut at pathLink; it is written by Save.</summary>
        public object CreateShortcut(string pathLink)
        {
            return new Shortcut(shell.CreateShortcut(pathLink));
        }

        private class Shortcut : IWshShortcut
        {
            private readonly dynamic link;

            public Shortcut(dynamic link)
            {
                this.link = link;
            }

            public string Description { get => link.Description; set => link.Description = value; }
            public string IconLocation { get => link.IconLocation; set => link.IconLocation = value; }
            public string TargetPath { get => link.TargetPath; set => link.TargetPath = value; }
            public string WorkingDirectory { get => link.WorkingDirectory; set => link.WorkingDirectory = value; }
            public void Save() => link.Save();
        }
    }

    public interface IWshShortcut
    {
        string Description { get; set; }
        string IconLocation { get; set; }
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }
}
