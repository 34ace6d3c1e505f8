/*
 * Declares reasons for denying an order stop; only NotAllRequiredChk exists.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace gardaRel.Shared.Messages
{
	public enum OrderStopDeniedReason
	{
		NotAllRequiredChk,
	}
}
