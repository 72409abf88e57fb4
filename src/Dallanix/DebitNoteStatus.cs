/*
 * Lists debit note states with odd values 1 through 13.
 */
namespace Dallanix
{
	public enum DebitNoteStatus
	{
		Awaiting = 1,
		Approved = 3,
		Paid = 5,
		Void = 7,
		Delete = 9,
		Delivered = 11,
		Received = 13,
	}
}
