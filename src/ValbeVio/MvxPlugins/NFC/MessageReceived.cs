/*
 * Messenger payload that pairs an NDEF message with the identifier of the tag it came from.
 */
using Cirrious.MvvmCross.Plugins.Messenger;
using NdefLibrary.Ndef;

namespace ValbeVio.MvxPlugins.NFC
{
    public class MessageReceived : MvxMessage
    {
        public string TagId { get; set; }
        public NdefMessage Message { get; set; }

        /// <summary>
        /// The sender is passed to MvxMessage so subscribers can see who published it.
        /// </summary>
        public MessageReceived(string tagId,NdefMessage message, object sender)
            :base(sender)
        {
            this.TagId = tagId;
            this.Message = message;
        }
    }
}
