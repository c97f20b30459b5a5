/*
 * Holds the endpoint addresses that HttpConnection posts to. Field initializers set local defaults
 * first, and the constructor then overwrites every field except URL with the appSettings entry of
 * the matching key from the application configuration file. ConfigurationManager.AppSettings
 * returns null for a key that is absent, so a missing entry leaves that field null rather than
 * keeping its default.
 */
using System.Configuration;

namespace RedundancyServerConfigurationTool
{
    public class Constants
    {
        /// <summary>
        /// URL is the only field the constructor leaves at its initializer value.
        /// </summary>
        public string URL = "http://localhost:9999/GDOPCRabbitMQService/";

        public string GET_COMPUTERS = "http://localhost:9999/GDOPCRabbitMQService/GetComputers/";

        public string GET_SERVERS = "http://localhost:9999/GDOPCRabbitMQService/GetOPCServer";

        /// <summary>
        /// The three pair-management endpoints (add, remove and change failover mode) sit under a
        /// different service path from the others.
        /// </summary>
        public string addRedundantPair = "http://localhost:9999/LorsaTecService/AddRedundantPair";

        public string CONNECT_SERVER = "http://localhost:9999/GDOPCRabbitMQService/ConnectServer";

        public string BROWSE = "http://localhost:9999/GDOPCRabbitMQService/Browse";

        public string ADD_OPC_ITEMS = "http://localhost:9999/GDOPCRabbitMQService/AddOPCItems";

        public string REMOVE_OPC_ITEMS = "http://localhost:9999/GDOPCRabbitMQService/RemoveItems";

        public string SAVECONFIGURATION = "http://localhost:9999/GDOPCRabbitMQService/SaveConfiguration";

        public string DELETESUBSCRIPTION = "http://localhost:9999/GDOPCRabbitMQService/DeleteSubscription";

        public string DISCONNECTSERVER = "http://localhost:9999/GDOPCRabbitMQService/DisconnectServer";

        public string removeRedundantPair = "http://localhost:9999/LorsaTecService/RemoveRedundantPair";

        public string changeFailoverMode = "http://localhost:9999/LorsaTecService/ChangeFailOverMode";


        public string AddTriggers = "http://localhost:9999/GDOPCRabbitMQService/AddTriggers";

        public string RemoveTriggers = "http://localhost:9999/GDOPCRabbitMQService/RemoveTriggers";

        public string Browse_Tags = "http://localhost:9999/GDOPCRabbitMQService/Browse_Tags";
        


        /// <summary>
        /// Runs after the field initializers, so each value read here replaces the default assigned
        /// above.
        /// </summary>
        public Constants()
        {
            GET_COMPUTERS = ConfigurationManager.AppSettings["GET_COMPUTERS"];

            GET_SERVERS = ConfigurationManager.AppSettings["GET_SERVERS"];

            CONNECT_SERVER = ConfigurationManager.AppSettings["CONNECT_SERVER"];

            BROWSE = ConfigurationManager.AppSettings["BROWSE"];

            ADD_OPC_ITEMS = ConfigurationManager.AppSettings["ADD_OPC_ITEMS"];

            REMOVE_OPC_ITEMS = ConfigurationManager.AppSettings["REMOVE_OPC_ITEMS"];

            SAVECONFIGURATION = ConfigurationManager.AppSettings["SAVECONFIGURATION"];

            DELETESUBSCRIPTION = ConfigurationManager.AppSettings["DELETESUBSCRIPTION"];

            DISCONNECTSERVER = ConfigurationManager.AppSettings["DISCONNECTSERVER"];

            // From here the keys are PascalCase, and three of them differ from their fields'
            // casing: addRedundantPair reads AddRedundantPair, removeRedundantPair reads
            // RemoveRedundantPair, and changeFailoverMode reads ChangeFailOverMode.
            addRedundantPair = ConfigurationManager.AppSettings["AddRedundantPair"];

            removeRedundantPair = ConfigurationManager.AppSettings["RemoveRedundantPair"];

            changeFailoverMode = ConfigurationManager.AppSettings["ChangeFailOverMode"];

            AddTriggers = ConfigurationManager.AppSettings["AddTriggers"];

            RemoveTriggers = ConfigurationManager.AppSettings["RemoveTriggers"];

            Browse_Tags = ConfigurationManager.AppSettings["Browse_Tags"];



        }

    }
}
