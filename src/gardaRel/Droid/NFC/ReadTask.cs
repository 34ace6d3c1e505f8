/*
 * Turns the next MessageReceived published on the messenger into the result of a task. Only one
 * read is pending at a time: a new ReadTag cancels the previous task first. Each task unsubscribes
 * and disposes its cancellation source once it ends, by whatever route.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace ValbeVio.MvxPlugins.NFC.Droid
{
    /// <summary>
    /// Waits for the next tag that the watcher hands on, until cancelled or timed out; a new read
    /// cancels the one still waiting.
    /// </summary>
    public class ReadTask : IReadTask
    {
        private readonly IMvxMessenger _messenger;
        private TaskCompletionSource<MessageReceived> _pending;

        public ReadTask(IMvxMessenger messenger)
        {
            _messenger = messenger;
        }

        public bool IsSupported
        {
            get { return ReadWatcher.IsAvailable; }
        }

        public Task<MessageReceived> ReadTag()
        {
            return ReadTag(CancellationToken.None);
        }

        public Task<MessageReceived> ReadTag(CancellationToken cancellationToken)
        {
            return ReadTag(cancellationToken, Timeout.InfiniteTimeSpan);
        }

        public Task<MessageReceived> ReadTag(CancellationToken cancellationToken, TimeSpan timeout)
        {
            if (_pending != null)
            {
                _pending.TrySetCanceled();
            }
            var received = _pending = new TaskCompletionSource<MessageReceived>();
            // Messages published before this subscription are not seen. The token is captured by
            // the continuation below, which holds it until the read ends.
            var token = _messenger.Subscribe<MessageReceived>(msg => received.TrySetResult(msg));
            var end = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            end.CancelAfter(timeout);
            // The caller's token and the timeout both feed this linked source, so either one
            // cancels the read.
            end.Token.Register(() => received.TrySetCanceled());
            received.Task.ContinueWith(t =>
            {
                _messenger.Unsubscribe<MessageReceived>(token);
                end.Dispose();
            });
            return received.Task;
        }
    }
}
