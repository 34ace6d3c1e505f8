/*
 * Implements the NFC write, read, watcher and support interfaces for a platform with no NFC.
 * IsSupported reports false, and every other member throws NotSupportedException. Callers should
 * check IsSupported before calling Start, Stop, ReadTag or WriteTag, because none of those return
 * normally.
 */
using NdefLibrary.Ndef;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ValbeVio.MvxPlugins.NFC
{
    public class NullImplementation : IWriteTask,INFC,IReadTask,IWatcher
    {
        public bool Start()
        {
            throw new NotSupportedException();
        }

        public void Stop()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This is the only member that returns a value, so it is the check that guards all the
        /// others.
        /// </summary>
        public bool IsSupported
        {
            get { return false; }
        }

        /// <summary>
        /// Each WriteTag and ReadTag overload throws before any Task exists, so the exception
        /// surfaces at the call itself, not when the result is awaited.
        /// </summary>
        public Task<WriteResult> WriteTag(NdefMessage message)
        {
            throw new NotSupportedException();
        }

        public Task<WriteResult> WriteTag(NdefMessage message, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<WriteResult> WriteTag(NdefMessage message, TimeSpan timeout)
        {
            throw new NotSupportedException();
        }

        public Task<WriteResult> WriteTag(NdefMessage message, CancellationToken cancellationToken, TimeSpan timeout)
        {
            throw new NotSupportedException();
        }

        public Task<MessageReceived> ReadTag(CancellationToken cancellationToken, TimeSpan timeout)
        {
            throw new NotSupportedException();
        }

        public Task<MessageReceived> ReadTag(CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<MessageReceived> ReadTag()
        {
            throw new NotSupportedException();
        }
    }
}
