/*
 * Lists fixed asset origins: standalone at 1, from an expense at 2.
 */
namespace Dallanix
{
	public enum FixedAssetType
	{
		StandAlone = 1,
		FromExpense = 2,
	}
}
