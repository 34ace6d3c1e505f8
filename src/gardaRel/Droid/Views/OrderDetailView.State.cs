using gardaRel.Shared.Messages;

namespace gardaRel.Droid.Views
{
	public partial class OrderDetailView
	{
		/// <summary>
		/// The menu shows only for the active order, so a change of the active order rebuilds it on
		/// the UI thread.
		/// </summary>
		private void OnOrderStateChanged(OrderStateChangedMessage obj)
		{
			RunOnUiThread(InvalidateOptionsMenu);
		}
	}
}
