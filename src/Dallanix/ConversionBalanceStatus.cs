/*
 * Uses the same names and values as JournalEntryStatus; Delete is 0.
 */
namespace Dallanix
{
	public enum ConversionBalanceStatus
	{
		Delete = 0,
		Awaiting = 1,
		Approved = 5,
		Void = 9,
	}
}
