/*
 * WebClient that marks each request body as JSON through its Content-type header.
 */
using System.Net;
using System.Runtime.Serialization.Json;
using RenneLia.Web.ServiceBusinessLayer.Entities;
using RenneLia.Master.AccountMasterEntities;
using FastMapper;

namespace RenneLia.Web.ServiceBusinessLayer
{
   public class GistWebClient: WebClient
    {
        public GistWebClient()
        {
            this.Headers["Content-type"] = "application/json";
        }

        /// <summary>
        /// WebSyncOperations passes POST.ToString() as the HTTP verb, so member names must stay
        /// valid verbs.
        /// </summary>
        public enum Method
        {
            GET = 1,
            POST
        }

        
    }
}
