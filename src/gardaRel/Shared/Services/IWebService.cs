/*
 * Contract for HTTP-style calls that take a URL and parameter dictionary, plus an image upload by
 * file name.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using gardaRel.Shared.Models;

namespace gardaRel.Shared.Services
{
	public interface IWebService
	{
        /// <summary>
        /// The progress reporter is optional and defaults to null.
        /// </summary>
        Task<string> Get(string url, Dictionary<string, string> parameters, IProgress<DownloadBytesProgress> reporter = null);
        /// <summary>
        /// Put returns only a bool, while Post returns the response string.
        /// </summary>
        Task<bool> Put(string url, Dictionary<string, string> parameters, string payload);
        Task<string> Post(string url, Dictionary<string, string> parameters, string payload);
        Task<bool> UploadImage(string url, string filename, Dictionary<string, string> parameters);
	}
}
