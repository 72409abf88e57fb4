/*
 * Lists company age brackets with odd values 1 through 9.
 */
namespace Dallanix
{
	public enum CompanyAge
	{
		JustStarted = 1,
		UnderThree = 3,
		UnderSeven = 5,
		Other = 7,
		MoreThanSeven = 9,
	}
}
