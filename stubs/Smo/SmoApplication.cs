// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.Smo), whose NuGet
// package cannot be restored here (its dependencies are not served). Only the member that the
// Data-Source Manager calls (BelmeTor's SQLLoginPage.cs): the list of SQL Server instances on the network.
using System;
using System.Data;
using System.Data.Sql;

namespace Microsoft.SqlServer.Management.Smo
{
    public static class SmoApplication
    {
        /// <summary>
        /// One row per SQL Server instance found by the SQL Server Browser broadcast; column 0
        /// (Name) is "server" or "server\instance". localOnly keeps the instances of this machine.
        /// </summary>
        public static DataTable EnumAvailableSqlServers(bool localOnly)
        {
            DataTable servers = new DataTable();
            servers.Columns.Add("Name", typeof(string));
            servers.Columns.Add("Server", typeof(string));
            servers.Columns.Add("Instance", typeof(string));
            servers.Columns.Add("Version", typeof(string));
            servers.Columns.Add("IsLocal", typeof(bool));
            foreach (DataRow source in SqlDataSourceEnumerator.Instance.GetDataSources().Rows)
            {
                string server = source["ServerName"].ToString();
                string instance = source["InstanceName"].ToString();
                bool isLocal = string.Equals(server, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
                if (localOnly && !isLocal)
                    continue;
                servers.Rows.Add(instance == "" ? server : server + "\\" + instance, server, instance, source["Version"].ToString(), isLocal);
            }
            return servers;
        }
    }
}
