/*
 * Finds the classic OPC servers registered on a host. A COM server list object is created on that
 * host. For each requested specification, its category GUID is used to enumerate the installed
 * class IDs, which are read in batches of ten. For each class a URL is built, with a scheme chosen
 * by specification and a path from the server-supplied URL, the ProgID or the bare class ID. Each
 * URL is resolved to a Server object and duplicates are dropped. The list-returning wrapper asks
 * for seven specifications and returns null if anything fails.
 */
namespace OPCClassicClient
{
    using Opc;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using System.Runtime.InteropServices;

    // It is used to Discovery local opc classic servers.
    public static class OPCClassicServerDiscovery
    {
        /// <summary>
        /// Class ID of the COM object created on the target host and used through IOPCServerList2.
        /// </summary>
        private static readonly Guid CLSID = new Guid("13486D51-4821-11D2-A494-3CB306C10000");

        // It is used to get available opc classic server list.
        public static List<Server> GetAvailableServers(string enumhost, object identity)
        {
            List<Server> opcDaServerList;
            try
            {
                // An identity that is not a NetworkCredential, including null, is replaced by an
                // empty NetworkCredential. For XML_DA_10, none of CreateUrl's scheme tests match,
                // so those URLs keep the default scheme of a new Opc.URL.
                Server[] opcServerArray = GetAvailableServers(
                    new Specification[]
                    {
                            Specification.COM_DA_10,
                            Specification.COM_AE_10,
                            Specification.COM_BATCH_10,
                            Specification.COM_BATCH_20,
                            Specification.COM_DX_10,
                            Specification.COM_HDA_10,
                            Specification.XML_DA_10
                    },
                    enumhost,
                    new ConnectData(identity as NetworkCredential ?? new NetworkCredential()));
                opcDaServerList = opcServerArray.ToList();

                return opcDaServerList;
            }
            catch (Exception e)
            {
                // Any failure makes the method return null rather than an empty list.
                Debug.Assert(true, e.Message);
            }

            opcDaServerList = null;
            return opcDaServerList;
        }

        // Gets the list of available servers that support the specified categories.
        // The specification is used to set the URL Scheme in the server URL.
        public static Server[] GetAvailableServers(Specification[] specifications, string host, ConnectData connectData)
        {
            // A null ConnectData gives a null credential for CreateInstance.
            NetworkCredential credential = (connectData != null) ? connectData.GetCredential(null, null) : null;

            // fetch the categories server.
            OpcRcw.Comn.IOPCServerList2 server = (OpcRcw.Comn.IOPCServerList2)OpcCom.Interop.CreateInstance(CLSID, host, credential);

            // The finally releases the COM server list object even when enumeration throws part
            // way through.
            try
            {
                // Holds Server objects despite its name; Contains relies on the Server type's
                // Equals to skip duplicates across specifications.
                ArrayList catids = new ArrayList();

                // fill in the requested specifications.
                foreach (Specification specification in specifications)
                {
                    // specification.ID holds the category GUID as text; a malformed value throws
                    // here and aborts the whole call.
                    Guid catid = new Guid(specification.ID);

                    // fetch the installed servers for the requested catid.
                    OpcRcw.Comn.IOPCEnumGUID enumerator = null;
                    // Asks for classes implementing exactly this one category (count 1) and
                    // requires none (count 0 with null).
                    server.EnumClassesOfCategories(1, new Guid[] { catid }, 0, null, out enumerator);

                    // read the guids from the enumerator.
                    Guid[] clsids = ReadClasses(enumerator);

                    // done with the enumerator.
                    OpcCom.Interop.ReleaseServer(enumerator);
                    enumerator = null;

                    foreach (Guid clsid in clsids)
                    {
                        Opc.IFactory factory = new OpcCom.Factory();

                        try
                        {
                            // create the URL for the class.
                            Opc.URL url = CreateUrl(specification, clsid, host, server);

                            // find the server object in the server list.
                            Opc.Server serverObject = Opc.SampleClient.Factory.GetServerForURL(url);

                            if (serverObject != null)
                            {
                                if (!catids.Contains(serverObject))
                                {
                                    catids.Add(serverObject);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // ignore errors caused by the server not implementing other firewall servers.
                        }
                    }
                }

                // return the list.
                return (Server[])catids.ToArray(typeof(Server));
            }
            finally
            {
                OpcCom.Interop.ReleaseServer(server);
                server = null;
            }
        }

        // Reads the CLSIDs from server enumerator.
        static Guid[] ReadClasses(OpcRcw.Comn.IOPCEnumGUID enumerator)
        {
            // Reads GUIDs through one unmanaged buffer sized for ten entries and calls Next until
            // it returns none. Example: 23 registered classes are read as batches of 10, 10 and 3,
            // and a fourth call fetching 0 ends the loop.
            ArrayList clsids = new ArrayList();

            int fetched = 0;
            int count = 10;
            IntPtr pClsids = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Guid)) * count);

            try
            {
                // get the classes.
                do
                {
                    try
                    {
                        // If Next throws, the loop stops and the GUIDs already gathered are still
                        // returned.
                        enumerator.Next(count, pClsids, out fetched);

                        IntPtr pos = pClsids;

                        for (int ii = 0; ii < fetched; ii++)
                        {
                            Guid clsid = (Guid)Marshal.PtrToStructure(pos, typeof(Guid));
                            clsids.Add(clsid);

                            // Steps the pointer by one GUID's marshalled size, 16 bytes, to reach
                            // the next entry in the buffer.
                            pos = new IntPtr(pos.ToInt64() + Marshal.SizeOf(typeof(Guid)));
                        }
                    }
                    catch
                    {
                        break;
                    }
                }
                while (fetched > 0);

                // return the classes.
                return (Guid[])clsids.ToArray(typeof(Guid));
            }
            finally
            {
                // The buffer is freed on every exit path, including the early break.
                Marshal.FreeCoTaskMem(pClsids);
            }
        }

        // Create a OPC Specification URL object
        private static Opc.URL CreateUrl(Opc.Specification specification, Guid clsid, string host, OpcRcw.Comn.IOPCServerList2 m_server)
        {
            // Port 0 and a null Path are the starting values; Path stays null only until the
            // finally below fills it.
            Opc.URL url = new Opc.URL();

            url.HostName = host;
            url.Port = 0;
            url.Path = null;

            // DA 1.0, 2.0 and 3.0 all map to "opcda", and BATCH 1.0 and 2.0 to "opcbatch"; a
            // specification matching none leaves the scheme unset.
            if (specification == Opc.Specification.COM_DA_30)
            {
                url.Scheme = "opcda";
            }

            if (specification == Opc.Specification.COM_DA_20)
            {
                url.Scheme = "opcda";
            }

            if (specification == Opc.Specification.COM_DA_10)
            {
                url.Scheme = "opcda";
            }

            if (specification == Opc.Specification.COM_DX_10)
            {
                url.Scheme = "opcdx";
            }

            if (specification == Opc.Specification.COM_AE_10)
            {
                url.Scheme = "opcae";
            }

            if (specification == Opc.Specification.COM_HDA_10)
            {
                url.Scheme = "opchda";
            }

            if (specification == Opc.Specification.COM_BATCH_10)
            {
                url.Scheme = "opcbatch";
            }

            if (specification == Opc.Specification.COM_BATCH_20)
            {
                url.Scheme = "opcbatch";
            }

            try
            {
                // fetch the server details.
                string progID = null;
                string description = null;
                string urlStr = null;
                // Path priority is the server-supplied URL, then the ProgID, then the bare class
                // ID. Example: a ProgID "A.B" with no URL gives "A.B/{clsid}". Braces are added
                // explicitly because Guid.ToString() returns the form without them.
                m_server.GetClassDetails(ref clsid, out progID, out description, out urlStr);

                // check if URL provided by server.
                if (urlStr != null)
                {
                    url.Path = string.Format("{0}/{1}", urlStr, "{" + clsid.ToString() + "}");
                    return url;
                }

                // otherwise use the ProgID if it is supplied.
                if (progID != null)
                {
                    url.Path = string.Format("{0}/{1}", progID, "{" + clsid.ToString() + "}");
                    return url;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs after the early returns as well, but there Path is already set. It takes
                // effect only when GetClassDetails throws or returns neither a URL nor a ProgID.
                if (url.Path == null)
                {
                    url.Path = string.Format("{0}", "{" + clsid.ToString() + "}");
                }
            }

            return url;
        }
    }
}
