/*
 * Lists upgrade groups valued 1, 3 and 5; an unset value matches none.
 */
namespace Dallanix
{
	public enum CompanyUpgradeGroup
	{
		EarlyGroup = 1,
		ProPlusUnlimited = 3,
		PremiumLimit = 5,
	}
}
