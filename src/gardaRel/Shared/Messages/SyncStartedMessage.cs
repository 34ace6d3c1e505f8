using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// An import from the server has started.
    /// </summary>
    public class SyncStartedMessage : MvxMessage
    {
        public SyncStartedMessage(object sender)
            : base(sender)
        {
        }
    }
}
