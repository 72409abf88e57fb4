/*
 * Same names and values as ConversionBalanceStatus; Delete is the 0 default.
 */
namespace Dallanix
{
	public enum JournalEntryStatus
	{
		Delete = 0,
		Awaiting = 1,
		Approved = 5,
		Void = 9,
	}
}
