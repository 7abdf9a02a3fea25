/*
 * Serves validation metadata for the user and group credential models and lets a client restart
 * the web application.
 */
using OZWebClient.Impl.JSend;
using OZWebClient.Impl.Validation;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace OZWebClient.Controllers.Api.Util
{
    public class UtilController : ApiController
    {
        /// <summary>
        /// Built once per application domain. Keys are lower-case and must match exactly.
        /// </summary>
        static Dictionary<String, ModelInfo> ModelInfoData = new Dictionary<String, ModelInfo>
        {
            { "user", OZWebClient.Impl.Validation.Validation.GetModelInfo<OZCredentials.Model.User>() },
            { "group", OZWebClient.Impl.Validation.Validation.GetModelInfo<OZCredentials.Model.Group>() }            
        };

        [HttpGet]
        public ModelInfo ModelInfo(string id)
        {
            try
            {
                // An unknown or null id makes the lookup throw, and both cases are reported as a
                // 404 Unknown model JSend error.
                return ModelInfoData[id];
            }
            catch(Exception)
            {
                throw new JSendException(HttpStatusCode.NotFound, "Unknown model");
            }
        }
        [HttpGet]
        public IDictionary<string, ModelInfo> ModelInfo()
        {
            return ModelInfoData; 
        }
        [HttpPost]
        public Object RestartWebUI()
        {
            Trace.WriteLine("Restarting Web UI.");
            // Requests the application domain unload, then still returns a success body for this
            // request.
            HttpRuntime.UnloadAppDomain();
            return JSend.MakeSuccess(new { });
        }
    }
}
