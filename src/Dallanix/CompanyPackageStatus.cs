/*
 * Lists trial and premium package states, each paired with an expired state.
 */
namespace Dallanix
{
	public enum CompanyPackageStatus
	{
		FreeTrial = 1,
		FreeTrialExpired = 3,
		Premium = 5,
		PremiumExpired = 7,
	}
}
