/*
 * Carries the user's yes or no from TaskView's switch dialog back to the subscribers.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// The answer to SwitchOrderConfirmationMessage.
    /// </summary>
    public class SwitchOrderConfirmationResponseMessage : MvxMessage
    {
        public bool Confirmed { get; private set; }

        public SwitchOrderConfirmationResponseMessage(bool confirmed, object sender)
            : base(sender)
        {
            // True for the "Ja" button, false for "Nein".
            Confirmed = confirmed;
        }
    }
}
