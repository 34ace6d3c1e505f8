/*
 * Wraps one shared HttpClient for GET, PUT, POST and multipart image uploads, building query
 * strings with WithQuery. Each method turns a non-success status or an HttpRequestException into
 * null or false; other exceptions still propagate. GET reads the body in chunks so it can report
 * download progress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;

namespace gardaRel.Droid.Services
{
    /// <summary>
    /// Talks to the company server over HTTP; a refused or unreachable request gives null or false.
    /// </summary>
    public class DroidWebService : IWebService
    {
        /// <summary>
        /// One static client is reused by every instance and call, so all requests share its
        /// connections and default settings.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient();

        private static string WithQuery(string url, Dictionary<string, string> parameters)
        {
            if (parameters == null || parameters.Count == 0)
            {
                return url;
            }
            // Keys and values are percent-escaped and joined with & in the dictionary's
            // enumeration order. For example, {pin: "12 34"} on ".../employees" gives
            // ".../employees?pin=12%2034".
            return url + "?" + string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
        }

        public async Task<string> Get(string url, Dictionary<string, string> parameters, IProgress<DownloadBytesProgress> reporter = null)
        {
            try
            {
                // ResponseHeadersRead returns once the headers arrive, so the body can be streamed
                // below instead of being buffered by the client first.
                using (var response = await _client.GetAsync(WithQuery(url, parameters), HttpCompletionOption.ResponseHeadersRead))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        return null;
                    }
                    // -1 marks a response without a Content-Length, and reporters then get a
                    // running count with no known total.
                    var total = response.Content.Headers.ContentLength ?? -1;
                    using (var stream = await response.Content.ReadAsStreamAsync())
                    using (var body = new MemoryStream())
                    {
                        var buffer = new byte[8192];
                        int read;
                        while ((read = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                        {
                            body.Write(buffer, 0, read);
                            if (reporter != null)
                            {
                                // Reported after every chunk of up to 8192 bytes, carrying the
                                // total received so far.
                                reporter.Report(new DownloadBytesProgress { BytesReceived = body.Length, TotalBytes = total });
                            }
                        }
                        // The body is decoded as UTF-8, whatever charset the response declares.
                        return Encoding.UTF8.GetString(body.ToArray());
                    }
                }
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }

        public async Task<bool> Put(string url, Dictionary<string, string> parameters, string payload)
        {
            try
            {
                using (var response = await _client.PutAsync(WithQuery(url, parameters), new StringContent(payload, Encoding.UTF8, "application/json")))
                {
                    return response.IsSuccessStatusCode;
                }
            }
            catch (HttpRequestException)
            {
                return false;
            }
        }

        public async Task<string> Post(string url, Dictionary<string, string> parameters, string payload)
        {
            try
            {
                using (var response = await _client.PostAsync(WithQuery(url, parameters), new StringContent(payload, Encoding.UTF8, "application/json")))
                {
                    return response.IsSuccessStatusCode ? await response.Content.ReadAsStringAsync() : null;
                }
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends a picture of the app's pictures folder, named as the views save it, with the
        /// parameters as form fields.
        /// </summary>
        public async Task<bool> UploadImage(string url, string filename, Dictionary<string, string> parameters)
        {
            // The file is looked up in a gardaRel folder under the public pictures directory. It
            // must exist, because it is read outside the try, so a read failure is not turned into
            // false.
            var folder = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures);
            var file = new Java.IO.File(new Java.IO.File(folder, "gardaRel"), filename);
            using (var content = new MultipartFormDataContent())
            {
                // Unlike WithQuery, this needs a non-null dictionary. Each entry becomes a string
                // form field named by its key.
                foreach (var parameter in parameters)
                {
                    content.Add(new StringContent(parameter.Value), parameter.Key);
                }
                content.Add(new ByteArrayContent(File.ReadAllBytes(file.Path)), "image", filename);
                try
                {
                    using (var response = await _client.PostAsync(url, content))
                    {
                        return response.IsSuccessStatusCode;
                    }
                }
                catch (HttpRequestException)
                {
                    return false;
                }
            }
        }
    }
}
