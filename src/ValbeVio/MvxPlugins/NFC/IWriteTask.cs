/*
 * Contract for writing an NDEF message to the next tag presented, with overloads that add a
 * cancellation token, a timeout, or both. The result tells whether and why writing failed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NdefLibrary.Ndef;

namespace ValbeVio.MvxPlugins.NFC
{
    /// <summary>
    /// Writes a message to the next tag.
    /// </summary>
    public interface IWriteTask : INFC
    {
        Task<WriteResult> WriteTag(NdefMessage message);
        Task<WriteResult> WriteTag(NdefMessage message, CancellationToken cancellationToken);
        Task<WriteResult> WriteTag(NdefMessage message, TimeSpan timeout);
        Task<WriteResult> WriteTag(NdefMessage message, CancellationToken cancellationToken, TimeSpan timeout);
    }
}
