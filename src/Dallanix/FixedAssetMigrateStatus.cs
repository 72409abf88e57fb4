/*
 * Lists fixed asset migration states with odd values 1 through 7.
 */
namespace Dallanix
{
	public enum FixedAssetMigrateStatus
	{
		Awaiting = 1,
		InProgress = 3,
		Success = 5,
		Ignore = 7,
	}
}
