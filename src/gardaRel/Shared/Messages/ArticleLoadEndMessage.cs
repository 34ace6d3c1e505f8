using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// The article list has been loaded.
    /// </summary>
    public class ArticleLoadEndMessage : MvxMessage
    {
        public ArticleLoadEndMessage(object sender)
            : base(sender)
        {
        }
    }
}
