/*
 * Lists company types in steps of ten, from 10 to 60.
 */
namespace Dallanix
{
	public enum CompanyTypeEnum
    {
		PrivateWithTax = 10,
		PrivateWithoutTax = 20,
		Personal = 30,
		PersonalWithTax = 40,
		PartnershipLimitedWithTax = 50,
		PartnershipLimitedWithoutTax = 60,
	}
}
