using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// Sending to the server has started.
    /// </summary>
    public class SendStartedMessage : MvxMessage
    {
        public SendStartedMessage(object sender)
            : base(sender)
        {
        }
    }
}
