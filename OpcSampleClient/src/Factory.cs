namespace Opc.SampleClient
{
    /// <summary>
    /// Creates the server object for an OPC server URL, chosen by the URL scheme; null for a scheme it cannot serve.
    /// </summary>
    public static class Factory
    {
        public static Opc.Server GetServerForURL(Opc.URL url)
        {
            if (url == null)
            {
                return null;
            }
            switch (url.Scheme)
            {
                case "opcda":
                    return new Opc.Da.Server(new OpcCom.Factory(), url);
                case "opcae":
                    return new Opc.Ae.Server(new OpcCom.Factory(), url);
                default:
                    return null;
            }
        }
    }
}
