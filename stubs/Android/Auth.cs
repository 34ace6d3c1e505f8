// Sign-in stand-in (Xamarin.Auth's OAuth 1 client and the provider behind it, a sign-in service that
// is not rebuilt here): the provider's page can't be reached, so every sign-in ends unauthenticated.
// Accounts are kept in memory. The host can read which sign-ins were asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Auth
{
    /// <summary>
    /// A signed-in account; the stand-in provider gives none.
    /// </summary>
    public class Account
    {
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account)
        {
            Account = account;
        }

        public Account Account { get; private set; }

        public bool IsAuthenticated
        {
            get { return Account != null; }
        }
    }

    public class OAuth1Authenticator
    {
        public static readonly List<Uri> AuthorizeRequests = new List<Uri>();
        internal static OAuth1Authenticator Current;

        public OAuth1Authenticator(string consumerKey, string consumerSecret, Uri requestTokenUrl, Uri authorizeUrl, Uri accessTokenUrl, Uri callbackUrl)
        {
            AuthorizeUrl = authorizeUrl;
        }

        public Uri AuthorizeUrl { get; private set; }

        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        /// <summary>
        /// The intent of the page that shows the provider's authorization.
        /// </summary>
        public Intent GetUI(Context context)
        {
            Current = this;
            return new Intent(context, typeof(WebAuthenticatorActivity));
        }

        internal void OnPageUnavailable()
        {
            AuthorizeRequests.Add(AuthorizeUrl);
            var handler = Completed;
            if (handler != null)
            {
                handler(this, new AuthenticatorCompletedEventArgs(null));
            }
        }
    }

    /// <summary>
    /// The provider's page: it can't be loaded here, so it reports no sign-in and closes.
    /// </summary>
    public class WebAuthenticatorActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            OAuth1Authenticator.Current.OnPageUnavailable();
            Finish();
        }
    }

    public class AccountStore
    {
        private static readonly List<KeyValuePair<string, Account>> _accounts = new List<KeyValuePair<string, Account>>();

        public static AccountStore Create(Context context)
        {
            return new AccountStore();
        }

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            lock (_accounts) { return _accounts.Where(a => a.Key == serviceId).Select(a => a.Value).ToList(); }
        }

        public void Save(Account account, string serviceId)
        {
            lock (_accounts) { _accounts.Add(new KeyValuePair<string, Account>(serviceId, account)); }
        }
    }
}
