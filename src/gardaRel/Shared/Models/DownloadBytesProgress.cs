using System;

namespace gardaRel.Shared.Models
{
    /// <summary>
    /// Progress of a download in bytes.
    /// </summary>
    public class DownloadBytesProgress
    {
        public long BytesReceived { get; set; }
        public long TotalBytes { get; set; }
    }
}
