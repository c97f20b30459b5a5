/*
 * Defines a session-required WCF contract with one operation that initializes the OPC UA
 * application and, only if initialization succeeds, creates and starts an OPCSampleStandardServer,
 * which it keeps in a field.
 */
using SampleUAServer;
using System;
using System.ServiceModel;

namespace SampleUAServer
{
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IOPCService
    {
        [OperationContract]
        void StartRestService();
    }
    public class OPCService : IOPCService
    {
        private OPCSampleStandardServer _OPCSampleStandardServer = null;

        public void StartRestService()
        {
            Console.WriteLine("StartRestService called");
            var application = new OPC.UA.SOServer.OPCServer();
            if (application.InitializeInstance())
            {
                _OPCSampleStandardServer = new OPCSampleStandardServer();
                application.ApplicationInstance.Start(_OPCSampleStandardServer);
            }
        }
    }
}
