using System;
using System.Threading;
using System.Threading.Tasks;

namespace ValbeVio.MvxPlugins.NFC
{
    /// <summary>
    /// Waits for the next tag and returns its id and message.
    /// </summary>
    public interface IReadTask : INFC
    {
        Task<MessageReceived> ReadTag();
        Task<MessageReceived> ReadTag(CancellationToken cancellationToken);
        Task<MessageReceived> ReadTag(CancellationToken cancellationToken, TimeSpan timeout);
    }
}
