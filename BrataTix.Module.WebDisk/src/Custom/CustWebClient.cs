/*
 * A WebClient whose HTTP requests give up after 30 seconds, both while waiting for a response and
 * on each stream read or write.
 */
using System;
using System.Net;

namespace BrataTix.Module.WebDisk.Custom
{
    public class CustWebClient : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            HttpWebRequest request = (HttpWebRequest)base.GetWebRequest(address);
            request.Timeout = 30000;
            request.ReadWriteTimeout = 30000;
            return request;
        }
    }
}
