/*
 * Lists company user roles with odd values from 1 through 11.
 */
namespace Dallanix
{
	public enum CompanyRole
	{
		Founder = 1,
		Sales = 3,
		Bookkeeper = 5,
		CompanyAccountant = 7,
		AccountingAccountant = 9,
		FreelanceAccountant = 11,
	}
}
