using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// Asks the screens to reload what they show.
    /// </summary>
    public class ReloadMessage : MvxMessage
    {
        public ReloadMessage(object sender)
            : base(sender)
        {
        }
    }
}
