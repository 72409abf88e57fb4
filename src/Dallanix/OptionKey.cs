/*
 * Lists option keys numbered 0 to 5; BroadcastWeb is the default.
 */
namespace Dallanix
{
	public enum OptionKey
	{
		BroadcastWeb = 0,
		BroadcastMobile = 1,
		CompanyId = 2,
		UserId = 3,
		AccessToken = 4,
		CompanyIdUserId = 5,
	}
}
