/*
 * Passes the articles picked from the article list to any subscriber.
 */
using System.Collections.Generic;
using Cirrious.MvvmCross.Plugins.Messenger;
using gardaRel.Shared.Models;

namespace gardaRel.Shared.Messages
{
    /// <summary>
    /// Articles were picked from the article list.
    /// </summary>
    public class ArticleSelectMessage : MvxMessage
    {
        public List<Article> Articles { get; private set; }

        public ArticleSelectMessage(List<Article> articles, object sender)
            : base(sender)
        {
            // Holds the very list it was given, not a copy.
            Articles = articles;
        }
    }
}
