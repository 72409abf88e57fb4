/*
 * Lists pay periods, Monthly at 1 and Daily at 3.
 */
namespace Dallanix
{
	public enum PaidPeriod
	{
		Monthly = 1,
		Daily = 3,
    }
}
