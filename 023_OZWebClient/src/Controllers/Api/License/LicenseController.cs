/*
 * Manages license files stored as .lic files in the licenses folder under the working directory:
 * it lists them, looks one up, uploads a new one and deletes one. A license is identified by its
 * file name without the extension, so an upload of acme.lic is listed, fetched and deleted as
 * acme. Uploads arrive as multipart form data and are buffered to the temp folder before being
 * moved into place. Their responses are sent with a text/html content type.
 */
using OZWebClient.Impl;
using OZWebClient.Impl.Auth;
using OZWebClient.Impl.JSend;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace OZWebClient.Controllers.Api.License
{
    [LocalhostOrAclHttpAuthorize(AclKey = "Admin")]
    public class LicenseController : ApiController
    {
        public struct License
        {
            public string license_name;
        }
        
        // Gets the list of licenses
        public IEnumerable<License> Get()
        {
            try
            {
                // Searches only the top folder and counts only .lic files; Post creates the folder
                // on the first upload.
                var licenseFiles = from file in Directory.EnumerateFiles(Path.Combine(Settings.WorkingDirectory, "licenses"), "*.lic", SearchOption.TopDirectoryOnly)
                                   select Path.GetFileNameWithoutExtension(file) into file
                                   select new License
                                       {
                                           license_name = file,
                                       };
                return licenseFiles;
            }
            catch(DirectoryNotFoundException)
            {
                return Enumerable.Empty<License>();
            }
        }
        // Gets an specific license
        public License Get(string id)
        {
            // Names are compared exactly and with case; an unknown id yields a default License
            // whose license_name is null.
            return Get().Where(file => file.license_name == id).FirstOrDefault();
        }
        // Post to add license
        public Task<object> Post()
        {
            try
            {
                if(!Request.Content.IsMimeMultipartContent())
                {
                    return Task.Factory.StartNew(() => JSend.MakeError("Unsupported request"));
                }

                // Every uploaded file part is first written to a temp file; only the first part is
                // used.
                var streamProvider = new MultipartFormDataStreamProvider(Path.GetTempPath());
                var result = Request.Content.ReadAsMultipartAsync(streamProvider).ContinueWith((t) => {
                    try
                    {
                        if (t.IsFaulted || t.IsCanceled)
                        {
                            return JSend.MakeError(t.Exception.Message);
                        }

                        var file = streamProvider.FileData.FirstOrDefault();
                        if (file == null)
                        {
                            return JSend.MakeError("No file specified");
                        }
                        // The client's file name arrives quoted in Content-Disposition, so the
                        // quotes are trimmed before the extension check, which ignores case.
                        var licenseFileName = file.Headers.ContentDisposition.FileName.Trim('"');
                        if(Path.GetExtension(licenseFileName).ToLower() != ".lic")
                        {
                            return JSend.MakeError("Invalid license file");
                        }
                        // Path.GetFileName drops any folders in the supplied name, so the file
                        // always lands directly in the licenses folder.
                        var path = Path.Combine( Settings.WorkingDirectory, "licenses", Path.GetFileName(licenseFileName));
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        // Deleting first lets an upload replace a license of the same name,
                        // because File.Move does not overwrite an existing file.
                        File.Delete(path);
                        File.Move(file.LocalFileName, path);
                        return JSend.MakeSuccess(new License { license_name = Path.GetFileNameWithoutExtension(licenseFileName) });
                    }
                    catch(Exception e)
                    {
                        return JSend.MakeError(e.Message);
                    }
                });
                return result.ContinueWith( (t) => CreateTextResponse(t.Result));
            }
            catch(Exception e)
            {
                return Task.Factory.StartNew(() => CreateTextResponse(JSend.MakeError(e.Message)));
            }
        }
        // Because Internet Explorer does not support JSend properly we must lie to it...
        private object CreateTextResponse(object in_data)
        {
            var response = Request.CreateResponse(in_data);
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("text/html");
            return response;
        }
        // Delete a license file
        public IHttpActionResult Delete(string id)
        {
            // The id is cut down to a bare file name and given the .lic extension, so acme becomes
            // licenses/acme.lic. File.Delete does not throw for a missing file in an existing
            // folder, so that case still reports success.
            var path = Path.Combine(Settings.WorkingDirectory, "licenses", Path.ChangeExtension(Path.GetFileName(id), "lic"));
            try {
                File.Delete(path);
            }
            catch(Exception e) {
                return Content(HttpStatusCode.BadRequest, JSend.MakeError(e.Message));
            }
            return Ok(JSend.MakeSuccess(new { }));
        }
    }
}
