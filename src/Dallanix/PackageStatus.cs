/*
 * Lists package states in steps of twenty, from 10 to 90.
 */
namespace Dallanix
{
	public enum PackageStatus
	{
		Pending = 10,
		Approve = 30,
		Suspend = 50,
		Terminated = 70,
		Delete = 90,
	}
}
