using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// The active order has changed.
    /// </summary>
    public class OrderStateChangedMessage : MvxMessage
    {
        public OrderStateChangedMessage(object sender)
            : base(sender)
        {
        }
    }
}
