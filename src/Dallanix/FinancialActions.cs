/*
 * Lists sell and buy actions, valued 1 and 3 respectively.
 */
namespace Dallanix
{
	public enum FinancialActions
	{
		Sell = 1,
		Buy = 3,
	}
}
