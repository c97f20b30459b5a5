using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.ServiceProcess;
using System.Threading.Tasks;

namespace BelmeTor
{
    /// <summary>
    /// The older window's name for the shared values of the Data-Source Manager (Common), with the
    /// logged-in user, the column lists of the data-source dialogs, the tag counts and the
    /// service restart.
    /// </summary>
    public class common : Common
    {
        public static string USERNAME;
        public static string PASSWORD;
        public static string LOGO_PATH { get { return BrandingReferences.LOGO_PATH; } }

        /// <summary>
        /// A value under HKEY_LOCAL_MACHINE (64-bit view), or "" when the key or value is missing.
        /// </summary>
        public static string GetRegistryValue1(string registryKey, string regValue)
        {
            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey key = baseKey.OpenSubKey(registryKey))
                {
                    object value = key?.GetValue(regValue, null);
                    return value == null ? "" : value.ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static HttpClient GetHTTPAuthClient()
        {
            return CommonFunctions.GetHTTPAuthClient();
        }

        /// <summary>
        /// Fills the lists of the column property, data type, date and time format combo boxes.
        /// A date or time format reads "pattern > example".
        /// </summary>
        public static void read_properties(string source)
        {
            properties_datasource.DataSource = new List<string> { "none", "sort", "batch", "time" };
            datatype_datasource.DataSource = new List<string> { "string", "number", "boolean", "datetime" };
            dateformat_datasource.DataSource = new List<string> { "%d-%m-%Y > 30-04-2021", "%m-%d-%Y > 04-30-2021", "%Y-%m-%d > 2021-04-30", "%d/%m/%Y > 30/04/2021", "%m/%d/%Y > 04/30/2021", "%Y/%m/%d > 2021/04/30" };
            timeformat_datasource.DataSource = new List<string> { "%H:%i:%s > 14:58:15", "%H:%i > 14:58", "%h:%i:%s %p > 02:58:15 PM" };
        }

        /// <summary>
        /// The licensed tag limit and the number of tags configured, from the platform (a limit of
        /// 1 stands for unlimited).
        /// </summary>
        public static async Task<Tuple<int, int>> read_tags_count()
        {
            HttpResponseMessage response = await GetHTTPAuthClient().GetAsync(CommonVariables.TARGETURL + "license/tag-count/");
            JObject count = JObject.Parse(await response.Content.ReadAsStringAsync());
            return Tuple.Create((int)count["licensed"], (int)count["used"]);
        }

        /// <summary>
        /// Stops the Windows service if it runs, then starts it. A service that is missing or cannot be
        /// controlled is left as it is (its callers go on with their message), as OPC_DA's restart does.
        /// </summary>
        public static async Task RestartService(string serviceName)
        {
            await Task.Run(() =>
            {
                try
                {
                    using (ServiceController service = new ServiceController(serviceName))
                    {
                        if (service.Status != ServiceControllerStatus.Stopped)
                        {
                            service.Stop();
                            service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                        }
                        service.Start();
                        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    }
                }
                catch (Exception)
                {
                }
            });
        }
    }
}
