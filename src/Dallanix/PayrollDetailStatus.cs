/*
 * Holds the same names and values as PayrollStatus, plus KConnectPartialPayments at 58, so every
 * PayrollStatus value casts to this type unchanged.
 */
namespace Dallanix
{
	public enum PayrollDetailStatus
	{
		Draft = 0,
		Awaiting = 1,
		Reset = 2,
		Paid = 3,
		Partial = 4,
		Rejected = 5,
		Approved = 7,
		PushPayAwaiting = 11,
		PushPayProcessed = 13,
		PushPayRejected = 15,
		PushPayPartial = 17,
		PushPayPendingPayments = 19,
		KConnectAwaiting = 50,
		KConnectProcessed = 52,
		KConnectRejected = 54,
		KConnectPendingPayments = 56,
		KConnectPartialPayments = 58,
	}
}
