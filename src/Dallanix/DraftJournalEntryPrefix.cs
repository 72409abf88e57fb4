/*
 * Lists draft voucher prefixes with odd values from 1 through 9.
 */
namespace Dallanix
{
	public enum DraftJournalEntryPrefix
	{
		DraftJV = 1,
		DraftUV = 3,
		DraftSV = 5,
		DraftPV = 7,
		DraftRV = 9,
	}
}
