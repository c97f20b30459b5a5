using System;
using System.DirectoryServices;
using System.Linq;

namespace LorsaTec
{
    public static class Localhost
    {
        static System.Collections.ObjectModel.ObservableCollection<string> _HostList;
        public static System.Collections.ObjectModel.ObservableCollection<string> HostList
        {
            get
            {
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

        static public void Initialize()
        {
            _HostList = new System.Collections.ObjectModel.ObservableCollection<string>();
            // The list must exist before the search runs, because the return reads it outside the
            // try.
            InitializeIpAdressFromLocalNetwork();
        }

        static public string[] InitializeIpAdressFromLocalNetwork()
        {
            DirectoryEntry entry = new DirectoryEntry();
            // Any failure ends the current search silently, so the list keeps whatever was found up to
            // that point.
            try
            {
                DirectorySearcher mySearcher = new DirectorySearcher(entry);
                // A nonzero page size makes the search paged, so results past the server's size
                // limit still come back.
                mySearcher.PageSize = int.MaxValue;
                mySearcher.Filter = ("objectClass=computer");

                foreach (SearchResult resEnt in mySearcher.FindAll())
                {
                    DirectoryEntry directoryEntry = resEnt.GetDirectoryEntry();
                    // The entry name includes the "CN=" prefix, which is stripped before the
                    // case-sensitive comparison.
                    if (!(Environment.MachineName == directoryEntry.Name.Replace("CN=", String.Empty)) && !_HostList.Contains(directoryEntry.Name.Replace("CN=", String.Empty)))
                    {
                        _HostList.Add(directoryEntry.Name.Replace("CN=", String.Empty));
                    }
                }
            }
            catch (Exception)
            {
                //Do Nothing
            }

            try
            {
                //take some time but will find all computer on the network
                entry = new DirectoryEntry("WinNT:");
                foreach (DirectoryEntry computers in entry.Children)
                {
                    foreach (DirectoryEntry computer in computers.Children)
                    {
                        // Domain children include objects other than computers, hence the schema
                        // check.
                        if (computer.SchemaClassName.Equals("Computer") && !(Environment.MachineName == computer.Name) && !_HostList.Contains(computer.Name))
                        {
                            _HostList.Add(computer.Name);
                        }
                    }
                }
            }
            catch (Exception)
            {
                //Do Nothing
            }
            
            return _HostList.ToArray();
        }
    }
}
