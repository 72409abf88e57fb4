/*
 * Lists push types, Transfer at 1 and BillPay at 2.
 */
namespace Dallanix
{
	public enum ObneVioPushType
	{
		Transfer = 1,
		BillPay = 2,
	}
}
