/*
 * Signs an employee in by a typed pin or an NFC tag read, then opens the order screen. Start opens
 * the local database, asks for device authorization when it is missing, and goes straight to
 * orders when someone is already logged in. ScanForNfc starts a ten-minute tag read whose id, with
 * dashes turned into colons, goes to Authenticate as the pin. Authenticate looks for the employee
 * locally first and asks the login service only when none is found, storing the result. The shared
 * cancellation source lets a new scan or a successful login stop a pending read.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.ViewModels;
using ValbeVio.MvxPlugins.NFC;
using gardaRel.Shared.Models;
using gardaRel.Shared.Services;

namespace gardaRel.Shared.ViewModels
{
	public class LoginViewModel : MvxViewModel
	{
		private string _nfcStatus = "Nfc inactiv";
		private readonly IAuthorizationService _authorization;
		private readonly ILoginService _login;
		private readonly ISQLiteConnectionFactory _db;
		private readonly ValbeVio.MvxPlugins.NFC.IReadTask _readTask;
		private  CancellationTokenSource _cancellationToken;
		private ISQLiteConnection _conn;

		public string NfcStatus
		{
			get { return _nfcStatus; }
			set
			{
				// The view is notified only when the text really changes.
				if (!Equals(value, _nfcStatus))
				{
					_nfcStatus = value;
					RaisePropertyChanged(() => NfcStatus);
				}
			}
		}

		public LoginViewModel(IAuthorizationService authorization, ILoginService login, IReadTask readTask)
		{
			_authorization = authorization;
			_login = login;
			_readTask = readTask;
		}

		public override void Start()
		{
			base.Start();
			var factory = Mvx.Resolve<ISQLiteConnectionFactory>();
			_conn = factory.Create(SharedConstants.DbName);

			if (!_authorization.IsAuthorized)
			{
				// Start does not wait for the returned task.
				Authorize();
			}
			else if (_login.IsLoggedIn)
			{
				ShowViewModel<OrderViewModel>();
			}
		}

		public void ScanForNfc()
		{
			if (!_readTask.IsSupported)
			{
				NfcStatus = "Nfc failure";
				return;
			}
			// A read still waiting from an earlier call is stopped before the new one starts.
			if (_cancellationToken != null)
			{
				_cancellationToken.Cancel();
			}
			_cancellationToken = new CancellationTokenSource();
			NfcStatus = "Nfc listening";
			

			// The read ends when a tag is found, when ten minutes pass, or when the token is
			// canceled; the continuation handles each outcome.
			_readTask.ReadTag(_cancellationToken.Token, TimeSpan.FromMinutes(10)).ContinueWith(result =>
			{
				// No message arrived (for any reason)
				if (result.IsCanceled) return;

				// An error occurred during the message receive
				if (result.IsFaulted)
				{
					NfcStatus = "Error in NFC read operation";
					Mvx.Trace(MvxTraceLevel.Error, result.Exception.ToString());
					return;
				}


				// Message was received
				var message = result.Result;
				if (message != null)
				{
					string tagId = message.TagId;
					// For example, "04-A1-3B" becomes "04:A1:3B" before the lookup.
					if (tagId.Contains("-"))
					{
						tagId = tagId.Replace('-', ':');
					}

					NfcStatus = "Nfc found tag with id: " + tagId;
					// The returned task is not awaited here.
					Authenticate(tagId);

				}
			});
		}

		public async Task<bool> Authorize()
		{
			return await _authorization.AuthorizeDevice();
		}

		public async Task<bool> Authenticate(string pin)
		{
			try
			{
				// Pin and ScanCode are matched against the same value, so a typed pin and a
				// scanned tag id share one lookup; SingleOrDefault throws if more than one
				// employee matches.
				var employee = _conn.Table<Employee>().SingleOrDefault(x => x.Pin == pin || x.ScanCode == pin);
				if (employee == null)
				{
					// kein mitarbeiter in localer datenbank gefunden
					employee = await _login.Authenticate(pin);
					// Storing the service's answer lets the next login with the same value be
					// found locally.
					_conn.InsertOrReplace(employee); // daten lokal speichen
				}
				else
				{
					// CurrentEmployee is set here only on the local branch.
					_login.CurrentEmployee = employee; // sonst mitarbeiter setzen
				}
				
				ShowOrderView(employee);
				return true;
			}
			catch (TaskCanceledException)
			{
				// mitarbeiter wurde nicht gefunden.
				return false;
			}
		}
			
		private void ShowOrderView(Employee employee)
		{
			// Cancelling the pending NFC read keeps a late tag from starting a second login after
			// navigation.
			if (_cancellationToken != null)
			{
				_cancellationToken.Cancel();
			}
			ShowViewModel<OrderViewModel>(new { employeeId = employee.EmployeeId });
		}
	}
}
