/*
 * WebClient preset to send JSON, with its Content-type header set when it is constructed. The
 * names of the Method enum supply the HTTP verb text passed to UploadData.
 */
using System.Net;

namespace RenneLia.Web.ServiceBusinessLayer
{
    public class GistWebClient : WebClient
    {
        public enum Method
        {            
            GET = 1,
            POST = 2,
        }

        public GistWebClient()
        {
            this.Headers["Content-type"] = "application/json";
        }
    }
}
