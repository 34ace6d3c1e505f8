using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// An import from the server has ended.
    /// </summary>
    public class SyncCompleteMessage : MvxMessage
    {
        public bool Success { get; private set; }

        public SyncCompleteMessage(bool success, object sender)
            : base(sender)
        {
            Success = success;
        }
    }
}
