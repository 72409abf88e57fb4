/*
 * Lists credit note states; odd values 1–13, then Refunded jumps to 21.
 */
namespace Dallanix
{
	public enum CreditNoteStatus
	{
		Awaiting = 1,
		Approved = 3,
		ApprovedAndProcessed = 5,
		Void = 7,
		Delete = 9,
		Delivered = 11,
		Received = 13,
        Refunded = 21,
	}
}
