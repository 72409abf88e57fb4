/*
 * Lists expense states; ApprovedAndProcessed is 9, after Void at 7.
 */
namespace Dallanix
{
	public enum ExpenseStatus
	{
		Awaiting = 1,
		Approved = 3,
		Paid = 5,
		Void = 7,
		ApprovedAndProcessed = 9,
		Received = 11,
	}
}
