using System.Net;

namespace Belnonor
{
    /// <summary>
    /// WebClient that remembers the HTTP status of its last response.
    /// </summary>
    public class BsWebClient : WebClient
    {
        private HttpStatusCode _statusCode;

        /// <summary>
        /// Status of the last response received; an error status throws a WebException instead,
        /// which carries its own response.
        /// </summary>
        public HttpStatusCode StatusCode()
        {
            return _statusCode;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            var response = base.GetWebResponse(request);
            var httpResponse = response as HttpWebResponse;
            if (httpResponse != null)
                _statusCode = httpResponse.StatusCode;
            return response;
        }
    }
}
