/*
 * Lists date-range choices, numbered with odd values from 1 through 19.
 */
namespace Dallanix
{
	public enum DataRange
	{
		CurrentMonth = 1,
		PreviousMonth = 3,
		Manual = 5,
		CurrentYear = 7,
        PreviousYear = 9,
        AsAt = 11,
        Grid = 13,
		FiscalYear = 15,
        Months = 17,
        Days = 19,
	}
}
