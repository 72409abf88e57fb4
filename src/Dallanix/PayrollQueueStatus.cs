/*
 * Lists payroll queue states with odd values from 1 through 11.
 */
namespace Dallanix
{
	public enum PayrollQueueStatus
	{
		Pending = 1,
        Transfered = 3,
		Responsed = 5,
		Success = 7,
		Fail = 9,
		ForceReset = 11,
    }
}
