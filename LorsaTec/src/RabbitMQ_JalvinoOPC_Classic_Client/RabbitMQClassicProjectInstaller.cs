/*
 * installutil finds ProjectInstaller through RunInstaller(true). It reads "serviceName" from the
 * assembly's own config and registers a LocalSystem service that starts automatically. That one
 * name is used for ServiceName, DisplayName and Description.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Reflection;

namespace RabbitMQ_JalvinoOPC_Classic_Client
{
  #region Data member
  [RunInstaller(true)]
  public class ProjectInstaller : Installer
  {
    private readonly ServiceProcessInstaller process;
    private readonly ServiceInstaller service;

    public ProjectInstaller()
    {
      string _serviceName;
      Assembly configFile = Assembly.GetAssembly(typeof(ProjectInstaller));
      // Opens the config file beside this assembly, not the config of the host running the
      // install.
      System.Configuration.Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(configFile.Location);
      // If the key is missing, the indexer yields null and .Value throws, so the installer cannot
      // be built.
      _serviceName = cfg.AppSettings.Settings["serviceName"].Value;
      Console.WriteLine("Service Name: " + _serviceName);

      process = new ServiceProcessInstaller();
      process.Account = ServiceAccount.LocalSystem;
      service = new ServiceInstaller();
      service.Description = _serviceName;
      service.DisplayName = _serviceName;
      service.StartType = ServiceStartMode.Automatic;

      //must be the same as what is SetSerivceBase.ServiceName
      service.ServiceName = _serviceName;

      Installers.Add(process);
      Installers.Add(service);
    }
  }

  public static class ServiceNameConfiguration
  {
    public static string ServiceName { get; set; }
  }

    #endregion

}
