/*
 * Lists expense grouping options; None is 1, so 0 matches nothing.
 */
namespace Dallanix
{
	public enum ExpenseGroupBy
	{
		None = 1,
		Client = 3,
		Product = 5,
	}
}
