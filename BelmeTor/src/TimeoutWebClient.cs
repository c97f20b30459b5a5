using System;
using System.Net;

namespace BelmeTor
{
    /// <summary>
    /// A WebClient whose requests give up after Timeout milliseconds.
    /// </summary>
    public class TimeoutWebClient : WebClient
    {
        public int Timeout { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout;
            return request;
        }
    }
}
