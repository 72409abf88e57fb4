/*
 * Lists credit-note issue reasons, each tagged with a LocalizedDescription string that repeats its
 * own name. G codes take 1 to 9, S codes 51 to 57, and the last four 96 to 99; CDNG99 is 98, so a
 * name's digits do not always match its value.
 */
namespace Dallanix
{
	public enum IssueReasonCreditNote
	{
		[LocalizedDescription("CDNG01")]
        CDNG01 = 1,
		[LocalizedDescription("CDNG02")]
        CDNG02 = 3,
		[LocalizedDescription("CDNG03")]
        CDNG03 = 5,
		[LocalizedDescription("CDNG04")]
        CDNG04 = 7,
		[LocalizedDescription("CDNG05")]
        CDNG05 = 9,

		[LocalizedDescription("CDNS01")]
        CDNS01 = 51,
		[LocalizedDescription("CDNS02")]
        CDNS02 = 53,
		[LocalizedDescription("CDNS03")]
        CDNS03 = 55,
		[LocalizedDescription("CDNS04")]
        CDNS04 = 57,

		[LocalizedDescription("CDNG96")]
        CDNG96 = 96,
		[LocalizedDescription("CDNS97")]
        CDNS97 = 97,
		[LocalizedDescription("CDNG99")]
        CDNG99 = 98,
		[LocalizedDescription("CDNS99")]
        CDNS99 = 99,
    }
}
