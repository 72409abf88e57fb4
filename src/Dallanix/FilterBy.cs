/*
 * Lists filter period kinds with odd values from 1 through 11.
 */
namespace Dallanix
{
	public enum FilterBy
	{
		Custom = 1,
		Month = 3,
		Quarter = 5,
		Year = 7,
        FiscalYear = 9,
        Date = 11,
    }
}
