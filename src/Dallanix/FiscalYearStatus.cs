/*
 * Lists fiscal year states current, opening and closed, valued 1, 3, 5.
 */
namespace Dallanix
{
	public enum FiscalYearStatus
	{
		Current = 1,
		Opening = 3,
		Closed = 5,
	}
}
