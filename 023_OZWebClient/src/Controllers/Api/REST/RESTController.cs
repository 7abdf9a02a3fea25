/*
 * Forwards GET and POST requests under /api/rest/ to the bridge service's REST connection and
 * relays its status and body back as JSON. The path after the prefix names a model, and
 * checkQueryAuthorization asks RESTAuthorizationConfig whether that model is allowed before
 * anything is forwarded.
 */
using Newtonsoft.Json;
using OZWebClient.Impl;
using OZWebClient.Impl.Auth;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;


namespace OZWebClient.Controllers.Api.REST
{
    [LocalhostOrAclHttpAuthorize(AclKey = "User")]
    public class RESTController : ApiController
    {
        static readonly string g_routePrefix = "/api/rest/";

        [HttpGet]
        public async Task<IHttpActionResult> Get()
        {
            return await HandleRequest();
        }

        [HttpPost]
        public async Task<IHttpActionResult> Post()
        {
            return await HandleRequest();
        }

        [NonAction]
        async private Task<IHttpActionResult> HandleRequest()
        {
            var path = this.Request.RequestUri.PathAndQuery;

            if(!path.ToLower().StartsWith(g_routePrefix))
            {
                return NotFound();
            }
            // The prefix test ignores case, and the prefix length is cut off, so /API/REST/trades
            // becomes trades. Only the part before '?' is URL-decoded, and the query stays
            // encoded: trade%20list?x=a%20b becomes trade list?x=a%20b.
            path = path.Substring(g_routePrefix.Length);
            int queryPos = path.IndexOf('?');
            path = queryPos >= 0 ? HttpUtility.UrlDecode(path.Substring(0, queryPos)) + path.Substring(queryPos) : HttpUtility.UrlDecode(path);
            if (!checkQueryAuthorization(path))
            {
                return Unauthorized();
            }

            var contentType = this.Request.Content.Headers.ContentType;
            var method = this.Request.Method.ToString();
            var parsedQuery = "";
            if (this.Request.Method == HttpMethod.Post)
            {
                // A POST body is forwarded as raw text; a GET sends an empty string.
                parsedQuery = Request.Content.ReadAsStringAsync().Result;
            }
            var startTime = DateTime.Now;

            var serverController = OZInjection.Get<OZWebClient.Comm.IBridgeCommService>();
            var serverResponse = await serverController.RESTConnection.Request(method, path, parsedQuery);

            // An empty server body is sent as {}, so the reply is always JSON with the server's
            // status code.
            var response = this.ResponseMessage(new HttpResponseMessage(serverResponse.StatusCode)
                       {
                           Content = new StringContent(String.IsNullOrEmpty(serverResponse.Body) ? "{}" : serverResponse.Body , System.Text.Encoding.UTF8, "application/json")
                       });
            return response;
        }

        /// <summary>
        /// Takes the decoded path with its query and checks only the model name before '?'. Any
        /// exception from the check counts as a denial and is traced together with the query and
        /// the current user's name.
        /// </summary>
        public bool checkQueryAuthorization(string in_query)
        {
            int pos = in_query.IndexOf('?');
            string modelName = in_query;

            if(pos >= 0)
            {
                modelName = in_query.Substring(0, pos);
            }

            try
            {
                if (RESTAuthorizationConfig.IsAuthorized(modelName))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                Trace.WriteLine("REST API got exception during authentication testing query '" + in_query + "' for user '" + System.Web.HttpContext.Current.User.Identity.Name + "'."); 
                return false;
            }

            return false;
        }
    }
}
