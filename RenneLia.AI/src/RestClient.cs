/*
 * Sends one HTTP request to EndPoint with the chosen verb and returns the response body as a
 * string. The constructors only preset the properties. MakeRequest builds a new WebRequest on each
 * call, writes PostData as UTF-8 for every verb except GET, and then reads the whole response.
 * Errors propagate to the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Text;
using Newtonsoft.Json.Linq;

namespace RenneLia.AI
{
	public class RestClient
	{
        /// <summary>
        /// MakeRequest sends these names through ToString, so they must stay spelled as upper-case
        /// HTTP method names.
        /// </summary>
        public enum HttpVerb
        {
            GET,
            POST,
            PUT,
            DELETE
        }

		public RestClient()
		{
			EndPoint = string.Empty;
			Method = HttpVerb.GET;
			ContentType = "text/xml";
			// PostData starts as an empty string, which GetBytes can encode; a null assigned later
			// would make MakeRequest throw.
			PostData = string.Empty;
		}
		public RestClient(string endpoint)
		{
			EndPoint = endpoint;
			Method = HttpVerb.GET;
			ContentType = "text/xml";
			PostData = string.Empty;
		}
		public RestClient(string endpoint, HttpVerb method)
		{
			EndPoint = endpoint;
			Method = method;
			ContentType = "text/xml";
			PostData = string.Empty;
		}

		public RestClient(string endpoint, HttpVerb method, string postData)
		{
			EndPoint = endpoint;
			Method = method;
			ContentType = "application/json; charset=utf-8";
			PostData = postData;
		}

		public string EndPoint { get; set; }
		public HttpVerb Method { get; set; }
		public string ContentType { get; set; }
		public string PostData { get; set; }

		public string MakeRequest()
		{
            string result = string.Empty;
            try
            {
                WebRequest request = WebRequest.Create(EndPoint);
                request.Method = Method.ToString();
                byte[] byteArray = Encoding.UTF8.GetBytes(PostData);
                request.ContentType = "application/json; charset=utf-8";
                // The request stream is opened even when the body is zero bytes, except for GET,
                // which cannot carry a body.
                if (Method != HttpVerb.GET)
                {
                    request.ContentLength = byteArray.Length;
                    Stream postStream = request.GetRequestStream();
                    postStream.Write(byteArray, 0, byteArray.Length);
                    postStream.Close();
                }

                // GetResponse throws a WebException for error status codes, so only successful
                // responses reach the reader.
                WebResponse response = request.GetResponse();
                StreamReader streamReader = new StreamReader(response.GetResponseStream());
                result = streamReader.ReadToEnd();
                if (!string.IsNullOrEmpty(result))
                {
                    // A non-empty body must parse as a JSON object; otherwise JObject.Parse throws
                    // and the response text is not returned.
                    JObject json = JObject.Parse(result);
                }
                streamReader.Close();
                response.Close();

            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }
    }
}
