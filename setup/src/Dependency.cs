using System;
using System.Threading;

namespace setup
{
    /// <summary>
    /// Steps on the services the product depends on (its database and message broker). Failures are
    /// logged and do not stop the caller.
    /// </summary>
    static class Dependency
    {
        /// <summary>
        /// Makes the database the package installed a single-member replica set, through the mongo
        /// shell beside mongoimport.
        /// </summary>
        public static void InitializeReplicaSet()
        {
            try
            {
                string exePath = Common.INSTALL_VM ? Common.INSTALLDIR + @"\mongodb\mongo.exe" : Common.IADBEXEPATH + @"\bin\mongo.exe";
                Common.WriteToLog("Initializing replica set.");
                Common.RunExecutable(exePath, $"--host {Common.JALVINO_MONGODB_HOST} --port {CommonVars.VariableManager.DB_PORT} --eval \"rs.initiate()\"");
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
            }
        }

        /// <summary>
        /// Restarts the broker service through its rabbitmq-service.bat, so that enabled plugins load.
        /// </summary>
        public static void RabbitMQRestart(string batPath)
        {
            try
            {
                Common.RunExecutable(batPath, "stop");
                Thread.Sleep(5000);
                Common.RunExecutable(batPath, "start");
            }
            catch (Exception e)
            {
                Common.WriteToLog("Error : " + e.Message);
            }
        }
    }
}
