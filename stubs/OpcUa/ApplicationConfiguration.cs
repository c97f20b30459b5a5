// Stands in for the OPC UA stack's Opc.Ua.ApplicationConfiguration: the server's name, URI and endpoint address,
// read from an XML file <ApplicationConfiguration><ApplicationName/><ApplicationUri/><BaseAddress/></ApplicationConfiguration>.
using System.Xml.Linq;

namespace Opc.Ua
{
    public class ApplicationConfiguration
    {
        public string ApplicationName { get; set; }
        public string ApplicationUri { get; set; }
        public string BaseAddress { get; set; }

        public static ApplicationConfiguration Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            return new ApplicationConfiguration
            {
                ApplicationName = (string)root.Element("ApplicationName"),
                ApplicationUri = (string)root.Element("ApplicationUri"),
                BaseAddress = (string)root.Element("BaseAddress"),
            };
        }
    }
}
