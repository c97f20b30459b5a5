using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace DalleNix
{
    /// <summary>
    /// What installutil registers for isvcmgr.exe (the setup's service manager step): the service
    /// "isvcmgr" under the local system account; the setup then sets its account and delayed start
    /// with sc config and starts it.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new ServiceInstaller { ServiceName = "isvcmgr", DisplayName = BrandingReferences.PRODUCTNAME_SHORT_CAMEL_CASE + " Service Manager", StartType = ServiceStartMode.Automatic });
        }
    }
}
