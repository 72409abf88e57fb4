/*
 * Lists payroll states in bands: 0 to 7 general, 11 to 19 PushPay, 50 to 56 KConnect;
 * PayrollDetailStatus adds 58.
 */
namespace Dallanix
{
	public enum PayrollStatus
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
	}
}
