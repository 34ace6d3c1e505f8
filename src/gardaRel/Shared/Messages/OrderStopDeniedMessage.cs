/*
 * Tells subscribers that stopping the active order was refused, and why; TaskView shows an error
 * dialog when it gets one.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// Closing the active order was refused.
    /// </summary>
    public class OrderStopDeniedMessage : MvxMessage
    {
        public OrderStopDeniedReason Reason { get; private set; }

        public OrderStopDeniedMessage(OrderStopDeniedReason reason, object sender)
            : base(sender)
        {
            Reason = reason;
        }
    }
}
