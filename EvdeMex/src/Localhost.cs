using System;
using System.Collections.ObjectModel;
using System.DirectoryServices;
using System.Linq;

namespace EvdeMex
{
    /// <summary>
    /// Keeps one shared, lazily built list of other host names; each name appears once and the
    /// local machine name is never added.
    /// </summary>
    public static class Localhost
    {
        private static ObservableCollection<string> _HostList;
        public static ObservableCollection<string> HostList
        {
            get
            {
                // The first read fills the list; a null assigned through the setter makes the next
                // read rebuild it.
                if (_HostList == null)
                {
                    Initialize();
                }
                return _HostList;
            }

            set
            {
                _HostList = value;
            }
        }
        public static void Initialize()
        {
            // A fresh collection is created each time, so calling this again discards earlier
            // results.
            _HostList = new ObservableCollection<string>();

            InitializeIpAdressFromLocalNetwork();
        }
        public static string[] InitializeIpAdressFromLocalNetwork()
        {
            // The default entry binds to the directory of the current domain, so the search covers
            // that directory.
            var LocalNetDirEntry = new DirectoryEntry();
            try
            {
                var LocalNetDirSearcher = new DirectorySearcher(LocalNetDirEntry);
                // A nonzero page size makes the search return results page by page instead of
                // stopping at the server's size limit.
                LocalNetDirSearcher.PageSize = int.MaxValue;
                LocalNetDirSearcher.Filter = "objectClass=computer";

                    foreach (SearchResult pc in LocalNetDirSearcher.FindAll())
                    {
                        var entry = pc.GetDirectoryEntry();

                        // Directory names come as "CN=name"; stripping the prefix makes them
                        // comparable with the machine name and with WinNT names.
                        if (Environment.MachineName == entry.Name.Replace("CN=", string.Empty))
                        {
                            continue;
                        }
                        if (_HostList.Contains(entry.Name.Replace("CN=", string.Empty)))
                        {
                            continue;
                        }
                        _HostList.Add(entry.Name.Replace("CN=", string.Empty));
                    }
            }
            catch(Exception)
            {

            }
            try
            {
                // The WinNT provider lists domains or workgroups, each holding computers, so two
                // levels are walked.
                LocalNetDirEntry = new DirectoryEntry("WinNT:"); 
                    foreach (DirectoryEntry computer in LocalNetDirEntry.Children)
                    {
                        foreach (DirectoryEntry computer2 in computer.Children)
                        {
                            if (computer2.SchemaClassName.Equals("Computer"))
                            {
                                if (Environment.MachineName == computer2.Name)
                                {
                                    continue;
                                }
                                if (_HostList.Contains(computer2.Name))
                                {
                                    continue;
                                }
                                _HostList.Add(computer2.Name);
                            }
                        }
                    }
            }
            catch(Exception)
            {

            }
            return _HostList.ToArray();
        }
    }
}
