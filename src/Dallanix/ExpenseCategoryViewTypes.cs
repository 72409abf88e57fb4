/*
 * Lists expense category views: Accounting at 1 and Business at 3.
 */
namespace Dallanix
{
	public enum ExpenseCategoryViewTypes
	{
		Accounting = 1,
		Business = 3,
	}
}
