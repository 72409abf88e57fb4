/*
 * Lists employee headcount brackets with odd values 1 through 9.
 */
namespace Dallanix
{
	public enum EmployeeNumber
	{
		Solo = 1,
		UnderFive = 3,
		UnderTen = 5,
		UnderTwenty = 7,
		MoreThirty = 9,
	}
}
