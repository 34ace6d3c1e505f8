/*
 * Runs the Xamarin.Auth OAuth 1 flow in its own activity and stores the resulting account.
 * IsAuthorized only checks that some account exists under the store id, without looking at its
 * contents.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using gardaRel.Shared;
using gardaRel.Shared.Services;
using Xamarin.Auth;

namespace gardaRel.Droid.Services
{
    /// <summary>
    /// Authorizes the device at the company server by OAuth 1; the device counts as authorized once
    /// an account is stored under AccountStoreId.
    /// </summary>
    public class DroidAuthorization : IAuthorizationService
    {
        public bool IsAuthorized
        {
            get { return AccountStore.Create(Application.Context).FindAccountsForService(SharedConstants.AccountStoreId).Any(); }
        }

        public Task<bool> AuthorizeDevice()
        {
            var done = new TaskCompletionSource<bool>();
            var authenticator = new OAuth1Authenticator(SharedConstants.ConsumerKey, SharedConstants.ConsumerSecret,
                new Uri(SharedConstants.RequestTokenUrl), new Uri(SharedConstants.AuthorizeUrl),
                new Uri(SharedConstants.AccessTokenUrl), new Uri(SharedConstants.CallbackUrl));
            authenticator.Completed += (sender, args) =>
            {
                if (args.IsAuthenticated)
                {
                    AccountStore.Create(Application.Context).Save(args.Account, SharedConstants.AccountStoreId);
                }
                // The task completes only when the authenticator raises Completed. A failed or
                // cancelled flow completes it with false and stores nothing.
                done.TrySetResult(args.IsAuthenticated);
            };
            // The flow's UI is started from the application context, and the method returns at
            // once with the pending task.
            Application.Context.StartActivity(authenticator.GetUI(Application.Context));
            return done.Task;
        }
    }
}
