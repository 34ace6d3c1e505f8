/*
 * Covers starting the app, sign-in by PIN and by tag, NFC status and reads, logout, and location
 * posting. Each test launches a fresh device. Counters kept by the server or by the authenticator
 * persist across tests, so tests read them first and expect an increase of one or none.
 */
using System;
using System.Linq;
using System.Threading;
using Android.Host;
using Android.Widget;
using Cirrious.CrossCore;
using gardaRel.Droid;
using gardaRel.Droid.Views;
using gardaRel.Shared;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;
using ValbeVio.MvxPlugins.NFC;
using Xamarin.Auth;
using Xunit;

namespace gardaRel.Tests
{
    /// <summary>
    /// Start, sign-in by PIN and by tag, logout and location.
    /// </summary>
    public class SignInTests
    {
        [Fact]
        public void StartShowsVersionAndLoginAndAsksForDeviceAuthorization()
        {
            // Authorization requests are counted across all tests, so the count is taken before
            // launching.
            var asked = OAuth1Authenticator.AuthorizeRequests.Count;
            var login = Phone.Launch();

            Assert.Equal("1.0", Phone.Splash.FindViewById<TextView>(Resource.Id.app_version).Text);
            Assert.Equal("Nfc listening", login.FindViewById<TextView>(Resource.Id.nfcStatus).Text);
            Assert.IsType<TimeService>(Mvx.Resolve<ITimeService>());
            // Launching asks once for device authorization at the shared URL, and the device is
            // not yet authorized.
            Phone.Wait(() => OAuth1Authenticator.AuthorizeRequests.Count == asked + 1, "device authorization");
            Assert.Equal(SharedConstants.AuthorizeUrl, OAuth1Authenticator.AuthorizeRequests.Last().ToString());
            Assert.False(Mvx.Resolve<IAuthorizationService>().IsAuthorized);
        }

        [Fact]
        public void PinKnownOnlyToTheServerSignsInAndIsKeptLocally()
        {
            Phone.Launch();
            // On a fresh device this PIN is known only to the server. Signing in fetches the
            // employee and stores the employee number locally.
            var orders = Phone.SignIn("5678");

            Assert.Equal("Bernd Huber", orders.Title);
            Assert.Equal("M-002", Phone.Db.Find<Employee>(2).EmployeeNumber);

            // After logout, signing in again makes no new employee request, so the stored employee
            // is used.
            Phone.Menu(Resource.Id.action_logout);
            Phone.Screen<LoginView>();
            var asked = Phone.Server.Requests.Count(r => r == "GET /api/employees");
            Phone.SignIn("5678");
            Assert.Equal(asked, Phone.Server.Requests.Count(r => r == "GET /api/employees"));
        }

        [Theory]
        [InlineData("9999")]
        [InlineData("")]
        public void WrongOrEmptyPinShowsTheErrorDialog(string pin)
        {
            Phone.Launch();
            Phone.Type(Resource.Id.authInput, pin);
            Phone.View<Button>(Resource.Id.login).PerformClick();

            // The error dialog leaves the login screen on top with the typed PIN unchanged.
            Phone.Alert("Fehler").Press("OK");
            Assert.IsType<LoginView>(Device.Top);
            Assert.Equal(pin, Phone.View<TextView>(Resource.Id.authInput).Text);
        }

        [Fact]
        public void TagOfAnEmployeeSignsIn()
        {
            Phone.Launch();
            // Presenting an employee's tag signs in without a PIN.
            Device.PresentTag(new byte[] { 0x04, 0xB7, 0x11, 0x9E });

            Assert.Equal("Bernd Huber", Phone.Screen<OrderView>().Title);
        }

        [Fact]
        public void WithoutNfcTheLoginSaysSoAndAReadEndsAtItsTimeoutOrCancel()
        {
            // NFC is off only for this launch. The finally block restores it so later tests see
            // NFC even if the assert fails.
            Device.NfcEnabled = false;
            try
            {
                Assert.Equal("Nfc failure", Phone.Launch().FindViewById<TextView>(Resource.Id.nfcStatus).Text);
            }
            finally
            {
                Device.NfcEnabled = true;
            }

            var read = Mvx.Resolve<IReadTask>();
            // The read task still reports NFC as supported after a launch without it.
            Assert.True(read.IsSupported);
            // A read with a 50 ms timeout ends as cancelled. Polling allows up to 2000 for that.
            var timedOut = read.ReadTag(CancellationToken.None, TimeSpan.FromMilliseconds(50));
            Assert.True(Device.WaitFor(() => timedOut.IsCanceled, 2000));
            var cancel = new CancellationTokenSource();
            var cancelled = read.ReadTag(cancel.Token);
            cancel.Cancel();
            // Cancelling the token ends the read at once; this is asserted without waiting.
            Assert.True(cancelled.IsCanceled);
        }

        [Fact]
        public void LogoutStopsAndSendsWorkTimeAndClosesTheOrderList()
        {
            Phone.SignInAndImport();
            Phone.Menu(Resource.Id.action_worktime);
            Phone.Tap(Resource.Id.workTimeList, 1);
            Phone.Wait(() => Mvx.Resolve<ITimeService>().ActiveWorkTime != null, "work time running");
            Phone.Screen<WorkTimeView>().Finish();
            // Work time is running when this count is taken.
            var sent = Phone.Server.Of("worktimebooking").Count;

            Phone.Menu(Resource.Id.action_logout);

            // By the time the login screen shows, logout has stopped work time and posted it. The
            // count grows by one, of type WorkTime, and the local booking is marked sent.
            Phone.Screen<LoginView>();
            Assert.Null(Mvx.Resolve<ITimeService>().ActiveWorkTime);
            Assert.Equal(sent + 1, Phone.Server.Of("worktimebooking").Count);
            Assert.Equal((int)TimeType.WorkTime, (int)Phone.Server.Of("worktimebooking").Last()["Type"]);
            Assert.True(Phone.Db.Table<WorkTimeBooking>().Single().Sent);
        }

        [Fact]
        public void PositionsOfAnEmployeeWithLocationReachTheServer()
        {
            Phone.Launch();
            // A position before sign-in, and one after signing in with PIN 5678, posts nothing.
            Device.ReportLocation(53.55, 9.99);
            var before = Phone.Server.Of("location").Count;
            Phone.SignIn("5678");
            Device.ReportLocation(53.55, 9.99);
            Phone.Screen<OrderView>();
            Assert.Equal(before, Phone.Server.Of("location").Count);

            Phone.Menu(Resource.Id.action_logout);
            Phone.Screen<LoginView>();
            Phone.SignIn("1234");
            // Signed in with PIN 1234, one position reaches the server with employee id 1 and the
            // reported longitude.
            Device.ReportLocation(53.56, 10.01);

            Phone.Wait(() => Phone.Server.Of("location").Count == before + 1, "position posted");
            var position = Phone.Server.Of("location").Last();
            Assert.Equal(1, (int)position["EmployeeId"]);
            Assert.Equal(10.01, (double)position["Longitude"]);
        }
    }
}
