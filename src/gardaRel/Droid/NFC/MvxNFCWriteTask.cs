/*
 * Writes an NDEF message to the first tag that ReadWatcher reports after WriteTag is called.
 * WriteTag only hooks the static TagDiscovered event and returns a pending task. The write itself
 * runs inside that handler, during ReadWatcher.OnNewIntent, so tags arrive only while some watcher
 * has foreground dispatch on.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Nfc;
using Android.Nfc.Tech;

namespace ValbeVio.MvxPlugins.NFC.Droid
{
    /// <summary>
    /// Writes a message to the next tag that the watcher hands on.
    /// </summary>
    public class MvxNFCWriteTask : IWriteTask
    {
        public bool IsSupported
        {
            get { return ReadWatcher.IsAvailable; }
        }

        public Task<WriteResult> WriteTag(NdefLibrary.Ndef.NdefMessage message)
        {
            return WriteTag(message, CancellationToken.None, Timeout.InfiniteTimeSpan);
        }

        public Task<WriteResult> WriteTag(NdefLibrary.Ndef.NdefMessage message, CancellationToken cancellationToken)
        {
            return WriteTag(message, cancellationToken, Timeout.InfiniteTimeSpan);
        }

        public Task<WriteResult> WriteTag(NdefLibrary.Ndef.NdefMessage message, TimeSpan timeout)
        {
            return WriteTag(message, CancellationToken.None, timeout);
        }

        public Task<WriteResult> WriteTag(NdefLibrary.Ndef.NdefMessage message, CancellationToken cancellationToken, TimeSpan timeout)
        {
            var written = new TaskCompletionSource<WriteResult>();
            Action<Tag> onTag = null;
            onTag = tag =>
            {
                // Unsubscribing first makes the handler one-shot, so a second tag is not written.
                // TrySetResult and TrySetCanceled let the tag and the cancellation race without
                // throwing.
                ReadWatcher.TagDiscovered -= onTag;
                written.TrySetResult(Write(tag, message.ToByteArray()));
            };
            ReadWatcher.TagDiscovered += onTag;
            var end = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            // With the infinite timeout used by the shorter overloads this never fires, so only
            // the caller's token can end the wait.
            end.CancelAfter(timeout);
            end.Token.Register(() =>
            {
                ReadWatcher.TagDiscovered -= onTag;
                written.TrySetCanceled();
            });
            return written.Task;
        }

        private static WriteResult Write(Tag tag, byte[] bytes)
        {
            // Ndef.Get gives null for a tag without NDEF support, and that case is reported as
            // Unknown.
            var ndef = Ndef.Get(tag);
            if (ndef == null)
            {
                return new WriteResult { ReasonForFailure = FailureReasons.Unknown };
            }
            ndef.Connect();
            try
            {
                if (!ndef.IsWritable)
                {
                    return new WriteResult { ReasonForFailure = FailureReasons.TagReadOnly };
                }
                if (ndef.MaxSize < bytes.Length)
                {
                    return new WriteResult { ReasonForFailure = FailureReasons.TagTooSmall };
                }
                ndef.WriteNdefMessage(new NdefMessage(bytes));
                // The id is the tag's bytes as hyphen-separated hex; for example, bytes 04 A2
                // become "04-A2".
                return new WriteResult { NFCTag = new NFCTag { Id = BitConverter.ToString(tag.GetId()) } };
            }
            finally
            {
                ndef.Close();
            }
        }
    }
}
