/*
 * Lists debit and credit sides, valued 1 and 3; none is 0.
 */
namespace Dallanix
{
	public enum FinancialTransactionType
	{
		Debit = 1,
		Credit = 3,
	}
}
