/*
 * Lists company user states; Deleted is 0, so an unset value reads Deleted.
 */
namespace Dallanix
{
	public enum CompanyUserStatus
	{
		Deleted = 0,
		Accepted = 1,
		Holding = 2,
		Rejected = 3,
		Timeout = 4,
		Pending = 5,
	}
}
