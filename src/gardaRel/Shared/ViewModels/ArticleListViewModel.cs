/*
 * Shows a list of articles for selection. Start opens the local SQLite database and fetches the
 * article list from the server, storing any results. It then fills Articles from the local table,
 * filtered by the type given to Init. AddArticles publishes the chosen articles over the messenger
 * and closes the view model. Init must run before Start, or the filter uses type 0.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.Messenger;
using ValbeVio.MvxPlugins.NFC;
using gardaRel.Shared.Messages;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.MvvmCross.ViewModels;

namespace gardaRel.Shared.ViewModels
{
    public class ArticleListViewModel
        : MvxViewModel
    {
        private ISQLiteConnection _conn;
        private List<Article> _articles;
        private IWebService _web;
        private IMvxMessenger _messenger;
        private int _type;

        public List<Article> Articles
        {
            get { return _articles; }
            set { if (!Equals(value, _articles)) { _articles = value; RaisePropertyChanged(() => Articles); } }
        }

        public ArticleListViewModel(IWebService web, IMvxMessenger messenger)
        {
            this._web = web;
            this._messenger = messenger;
        }

        public void Init(int type)
        {
            this._type = type;
        }

        public override void Start()
        {
            base.Start();

            var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
            _conn = factory.Create(SharedConstants.DbName);

            this.LoadFromServer();
        }

        /// <summary>
        /// This is async void, so callers cannot await it. The finally block still loads from the
        /// local table and publishes ArticleLoadEndMessage when the request or JSON parsing fails,
        /// so cached rows are shown.
        /// </summary>
        private async void LoadFromServer()
        {
            try
            {
                string json = await _web.Get(SharedConstants.ArticleListUrl, new Dictionary<string, string>(), null);

                if (json != null)
                {
                    List<Article> articles = JsonConvert.DeserializeObject<List<Article>>(json);

                    // INSERT OR REPLACE overwrites rows that clash on a unique key instead of
                    // adding duplicates.
                    if (articles.Count > 0)
                        _conn.InsertAll(articles, "OR REPLACE");
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                LoadArticles();
                this._messenger.Publish(new ArticleLoadEndMessage(this));
            }
        }

        private void LoadArticles()
        {
            // Type Article keeps only rows with UnitId 8; any other type shows the rest. Both are
            // sorted by ShortText.
            if (this._type == (int)ArticleType.Article)
            {
                Articles = _conn.Table<Article>().Where(x => x.UnitId == 8).OrderBy(x => x.ShortText).ToList();
            }
            else
            {
                Articles = _conn.Table<Article>().Where(x => x.UnitId != 8).OrderBy(x => x.ShortText).ToList();
            }
        }

        public void AddArticles(List<int> articles)
        {
            // Indices are positions in the current Articles list; for example, [0, 2] picks its
            // first and third items. An out-of-range index throws.
            var selectedArticles = articles.Select(article => Articles[article]).ToList();
            this._messenger.Publish(new ArticleSelectMessage(selectedArticles, this));

            this.Close(this);
        }
    }
}
