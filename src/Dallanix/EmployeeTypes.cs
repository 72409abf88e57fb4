/*
 * Lists employee kinds with odd values from 1 through 7.
 */
namespace Dallanix
{
	public enum EmployeeTypes
	{
		EmpWithOutOT = 1,
		EmpWithOT = 3,
		EmpByDayHour = 5,
		Owner = 7,
	}
}
