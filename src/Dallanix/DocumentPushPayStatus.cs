/*
 * Lists PushPay document states with odd values 1 through 9.
 */
namespace Dallanix
{
	public enum DocumentPushPayStatus
	{
		Pending = 1,
		Success = 3,
		Reject = 5,
		Fail = 7,
		Cancel = 9,
	}
}
