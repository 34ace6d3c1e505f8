namespace gardaRel.Shared.Models
{
    /// <summary>
    /// Which articles the article list offers: Article for delivery notes, Expense for expenses.
    /// </summary>
    public enum ArticleType
    {
        Article,
        Expense
    }
}
