/*
 * Lists fixed asset states with odd values from 1 through 9.
 */
namespace Dallanix
{
	public enum FixedAssetStatus
	{
		Awaiting = 1,
		Active = 3,
		InActive = 5,
		Sell = 7,
		DonateDestroy = 9,
    }
}
