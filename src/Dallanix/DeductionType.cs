/*
 * Lists deduction kinds; None is 0, the value of an unset field.
 */
namespace Dallanix
{
	public enum DeductionType
	{
		None = 0,
		CashDiscount = 1,
		Commission = 3,
		ManagementFee = 5,
		Roundings = 7,
	}
}
