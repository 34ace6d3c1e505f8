using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// The count of a delivery note's article booking was changed.
    /// </summary>
    public class ArticleSaveMessage : MvxMessage
    {
        public int Id { get; private set; }
        public int Number { get; private set; }

        public ArticleSaveMessage(int id, int number, object sender)
            : base(sender)
        {
            Id = id;
            Number = number;
        }
    }
}
