/*
 * Lists debit-note issue reasons, each tagged with its own name; G codes take 1–3, S codes 51–53,
 * and DBNG99 holds 98.
 */
namespace Dallanix
{
	public enum IssueReasonDebitNote
	{
		[LocalizedDescription("DBNG01")]
        DBNG01 = 1,
		[LocalizedDescription("DBNG02")]
        DBNG02 = 3,

		[LocalizedDescription("DBNS01")]
        DBNS01 = 51,
		[LocalizedDescription("DBNS02")]
        DBNS02 = 53,

		[LocalizedDescription("DBNG99")]
        DBNG99 = 98,
		[LocalizedDescription("DBNS99")]
        DBNS99 = 99,
    }
}
