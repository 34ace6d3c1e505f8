using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// Asks whether the active order may be interrupted for another.
    /// </summary>
    public class SwitchOrderConfirmationMessage : MvxMessage
    {
        public string OrderName { get; private set; }

        public SwitchOrderConfirmationMessage(string orderName, object sender)
            : base(sender)
        {
            OrderName = orderName;
        }
    }
}
