/*
 * Lists package types by fixed values that are neither consecutive nor in numeric order, for
 * example Renew2Year is 17 after 36.
 */
namespace Dallanix
{
	public enum PackageType
	{
		EarlyPremium = 2,
		PremiumPlus = 26,
		BasicPremium = 33,
		PremiumPro = 34,
		SeminarPremium = 36,
		Renew2Year = 17,
        PremiumLimit = 65,
        PremiumProUnlimit = 66,
        PremiumPlusUnlimit = 67,
        Premium1990 = 78,
        FlowAdvancePremium = 60,
        FlowAdvanceFreeTrial = 63,
	}
}
