// Stands in for Opc.ConnectData of the OPC .NET API: the credentials a client connects with.
using System;
using System.Net;

namespace Opc
{
    public class ConnectData
    {
        private readonly NetworkCredential m_credential;

        public ConnectData(NetworkCredential credential)
        {
            m_credential = credential;
        }

        public NetworkCredential GetCredential(Uri uri, string authenticationType)
        {
            return m_credential;
        }
    }
}
