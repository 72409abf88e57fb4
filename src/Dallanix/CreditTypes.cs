/*
 * Lists credit term kinds; CashNoDateDisplay takes 4 between the odd values.
 */
namespace Dallanix
{
	public enum CreditTypes
	{
		Days = 1,
		Cash = 3,
        CashNoDateDisplay = 4,
        NoDateDisplay = 5,
	}
}
