/*
 * Lists fixed asset changes; NoUpdate is 0, the rest odd 1–9.
 */
namespace Dallanix
{
	public enum FixedAssetUpdateType
	{
		NoUpdate = 0,
		New = 1,
		Update = 3,
		Sell = 5,
		DonateDestroy = 7,
		Delete = 9,
    }
}
