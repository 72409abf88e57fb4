/*
 * Lists billing push changes New, Update and Delete, numbered 1 to 3.
 */
namespace Dallanix
{
	public enum ObneVioPushBillingStatus
	{
		New = 1,
		Update = 2,
		Delete = 3,
	}
}
