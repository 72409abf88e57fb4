/*
 * Lists invoice states with odd values from 1 through 11.
 */
namespace Dallanix
{
	public enum InvoiceStatus
	{
		Awaiting = 1,
		InvoiceDelivered = 3,
		Paid = 5,
		Void = 7,
		InvoiceReceived = 9,
		ReceiptPartials = 11,
	}
}
