using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// Sending to the server has ended.
    /// </summary>
    public class SendFinishedMessage : MvxMessage
    {
        public bool Success { get; private set; }

        public SendFinishedMessage(bool success, object sender)
            : base(sender)
        {
            Success = success;
        }
    }
}
