/*
 * Lists employee history record kinds, valued 1 and 3.
 */
namespace Dallanix
{
	public enum EmployeeHistoryType
	{
		EmploymentInformation = 1,
		Note = 3,
	}
}
