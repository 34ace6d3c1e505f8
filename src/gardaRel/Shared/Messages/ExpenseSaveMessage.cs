using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// The count of an expense booking was changed.
    /// </summary>
    public class ExpenseSaveMessage : MvxMessage
    {
        public int Id { get; private set; }
        public int Number { get; private set; }

        public ExpenseSaveMessage(int id, int number, object sender)
            : base(sender)
        {
            Id = id;
            Number = number;
        }
    }
}
